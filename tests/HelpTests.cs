/*
 * Opens the help scene and checks that Next and Back step one shared page count over nine pages,
 * wrapping at both ends, with the title switching between Title1 and Title2 by page.
 */
using Xunit;

public class HelpTests : GameTest
{
	public HelpTests() { Do("tap Help", "wait 3"); }

	static void Shows(int page, string title)
	{
		for (int i = 1; i <= 9; i++) Assert.Equal(i == page, Find("Help" + i) != null);
		Assert.NotNull(Find(title));
		Assert.Null(Find(title == "Title1" ? "Title2" : "Title1"));
	}

	[Fact]
	public void NextAndBackShareOnePageCount()
	{
		Do("tap Next", "tap Next", "tap Next", "tap Next");
		Shows(5, "Title2");
		Do("tap Back");
		Shows(4, "Title1");
	}

	[Fact]
	public void PagesWrapBothWaysAndEscapeGoesToTheMenu()
	{
		Do("tap Back");
		Shows(9, "Title2");
		Do("tap Next");
		Shows(1, "Title1");
		Assert.Contains("scene: MenuNew", Do("key Escape", "wait 3"));
	}
}
