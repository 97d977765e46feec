// Stand-in for the Google2u spreadsheet plug-in's two interfaces, which the generated tables in
// src/Google2u implement. Nothing calls a member through them, so they have none.
namespace Google2u
{
	public interface IGoogle2uRow { }
	public interface IGoogle2uDB { }
}
