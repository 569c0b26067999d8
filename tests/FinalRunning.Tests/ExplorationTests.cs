/*
 * Runs the built FinalRunning program as a separate dotnet process against small text mazes and
 * checks the moves it prints. Run writes the maze to a temporary file, passes that path and a tile
 * budget as arguments, and returns the output lines that each test inspects.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class ExplorationTests
{
  static string[] Run(string maze, int tiles)
  {
    string file = Path.GetTempFileName();
    File.WriteAllText(file, maze);
    var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
    start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "FinalRunning.dll"));
    start.ArgumentList.Add(file);
    start.ArgumentList.Add(tiles.ToString());
    using Process process = Process.Start(start);
    // Waits at most 30 seconds, and kills a run that has not stopped so the assertion below fails
    // instead of hanging.
    bool ended = process.WaitForExit(30000);
    if (!ended)
    {
      process.Kill();
    }
    string output = process.StandardOutput.ReadToEnd();
    File.Delete(file);
    Assert.True(ended);
    Assert.Equal(0, process.ExitCode);
    // RemoveEmptyEntries drops the empty piece after the final newline.
    return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
  }

  [Fact]
  public void ReachesEveryTileWithoutBumping()
  {
    string[] lines = Run("""
      +--+--+--+--+
      |           |
      +  +--+--+  +
      |     |  |  |
      +--+  +  +  +
      |S          |
      +--+--+--+--+
      """, 16);
    Assert.DoesNotContain("bumped into a wall", lines);
    // Each forward line names its row and column, so distinct lines count the tiles entered, which
    // is all twelve in this 4-by-3 maze.
    Assert.Equal(12, lines.Where(line => line.StartsWith("forward")).Distinct().Count());
  }

  [Fact]
  public void KeepsPreferringTheLeastVisitedPastNineVisits()
  {
    string[] lines = Run("""
      +--+--+--+
      |        |
      +  +  +  +
      |S       |
      +--+--+--+
      """, 80);
    int[] visits = lines.Where(line => line.StartsWith("forward")).GroupBy(line => line).Select(tile => tile.Count()).ToArray();
    Assert.Equal(6, visits.Length);
    Assert.True(visits.Max() - visits.Min() <= 1);
  }

  [Fact]
  public void DrivesADeadEndToItsEndAndBack()
  {
    string[] lines = Run("""
      +--+--+--+
      |S       |
      +--+--+--+
      """, 3);
    Assert.Equal(new[] { "turn 90: facing East", "forward to row 1, column 2", "forward to row 1, column 3",
      "turn 180: facing West", "forward to row 1, column 2" }, lines);
  }
}
