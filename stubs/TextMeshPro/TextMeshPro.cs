// Stand-in for the TextMesh Pro text component: it holds its text (nothing is drawn).
using UnityEngine;

namespace TMPro
{
	public class TextMeshPro : MonoBehaviour
	{
		public string text = string.Empty;
	}
}
