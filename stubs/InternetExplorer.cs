// Stand-in for the Internet Explorer automation object that 辞書 creates by its ProgId:
// there is no COM and no browser here, so it writes the address it is asked to show to standard output.
namespace kanji
{
using System;
using System.Runtime.InteropServices;

[ProgId("InternetExplorer.application")]
public class InternetExplorer
{
	public bool Visible { get; set; }

	public void Navigate (string url)
	{
		Console.WriteLine(url);
	}
}
}
