// Stand-in for the TextSize plug-in: wraps a TextMesh's words to a width, counting every character
// as the same width (a tenth of a unit).
using System.Text;
using UnityEngine;

public class TextSize
{
	const float CharWidth = 0.1f;
	readonly TextMesh textMesh;

	public TextSize(TextMesh tm)
	{
		textMesh = tm;
	}

	public void FitToWidth(float wantedWidth)
	{
		int perLine = Mathf.Max(1, Mathf.FloorToInt(wantedWidth / CharWidth));
		StringBuilder sb = new StringBuilder();
		foreach (string paragraph in textMesh.text.Split('\n'))
		{
			if (sb.Length > 0) sb.Append('\n');
			int lineLength = 0;
			foreach (string word in paragraph.Split(' '))
			{
				if (lineLength > 0 && lineLength + 1 + word.Length > perLine)
				{
					sb.Append('\n');
					lineLength = 0;
				}
				else if (lineLength > 0)
				{
					sb.Append(' ');
					lineLength++;
				}
				sb.Append(word);
				lineLength += word.Length;
			}
		}
		textMesh.text = sb.ToString();
	}
}
