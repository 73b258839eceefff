/*
 * Feeds each input string to Program.Run and checks that the written output contains the expected
 * fragment. The checks use partial matching, so each one looks at only part of the status lines.
 */
using System.IO;
using Xunit;

public class ProgramTests
{
    [Theory]
    [InlineData("60", "score 10 ")]
    [InlineData("12 D\n6 A", "x 1.0 ")]
    [InlineData("122\n1 Space\n30\n2 Space", "26 walls  x 0.0 rising 300")]
    [InlineData("240", "walls 1 ")]
    [InlineData("12 D\n238\n50", "objects 9\nscore 50 walls  x 2.0 rising 0 objects 8")]
    [InlineData("600", "walls 1 x 0.0 rising 0 objects 11")]
    [InlineData("1196", "score 1 ")]
    [InlineData("12 D\n1188", "score 200 ")]
    public void PlaysTypedFrames(string input, string expected)
    {
        StringWriter output = new StringWriter();
        Program.Run(new StringReader(input), output);
        Assert.Contains(expected, output.ToString());
    }
}
