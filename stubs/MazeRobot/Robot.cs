// Stands in for the maze-rescue robot and its maze, a device these machines lack: the maze is
// a text drawing (first argument), the run lasts a number of tiles (second argument), the
// sensors read the drawing and the moves print what they do.
using System;
using System.IO;
using Microsoft.SmallBasic.Library;

namespace MazeRobot
{
  public static class Robot
  {
    static readonly string[] Directions = { "North", "East", "South", "West" };
    static readonly int[] RowStep = { -1, 0, 1, 0 };
    static readonly int[] ColumnStep = { 0, 1, 0, -1 };
    static string[] maze;
    static int row = -1, column, facing, tilesLeft;

    static Robot()
    {
      string[] args = Environment.GetCommandLineArgs();
      try
      {
        maze = File.ReadAllLines(args[1]);
        tilesLeft = int.Parse(args[2]);
      }
      catch (Exception)
      {
        maze = new string[0];
      }
      for (int line = 1; line < maze.Length; line += 2)
      {
        int at = maze[line].IndexOf('S');
        if (at > 0)
        {
          row = line / 2;
          column = (at - 1) / 3;
        }
      }
      if (row < 0)
      {
        Console.Error.WriteLine("usage: FinalRunning MAZE-FILE MOVES");
        Environment.Exit(1);
      }
    }

    // direction: 0 North, 1 East, 2 South, 3 West
    static bool Wall(int direction)
    {
      int line = 2 * row + 1, at = 3 * column;
      switch (direction)
      {
        case 0: return maze[line - 1][at + 1] == '-';
        case 1: return maze[line][at + 3] == '|';
        case 2: return maze[line + 1][at + 1] == '-';
        default: return maze[line][at] == '|';
      }
    }

    static Primitive Answer(bool value) => value ? "True" : "False";

    public static Primitive ReadWall(Primitive side)
    {
      int turn = side.ToString() == "Right" ? 1 : side.ToString() == "Left" ? 3 : 0;
      return Answer(Wall((facing + turn) % 4));
    }

    public static Primitive ReadVictim() => Answer(maze[2 * row + 1].Substring(3 * column + 1, 2).Contains('V'));

    public static void Turn(Primitive degrees)
    {
      int angle = int.Parse(degrees.ToString());
      facing = (facing + angle / 90) % 4;
      Console.WriteLine($"turn {angle}: facing {Directions[facing]}");
    }

    public static void Forward()
    {
      tilesLeft--;
      if (Wall(facing))
      {
        Console.WriteLine("bumped into a wall");
        return;
      }
      row += RowStep[facing];
      column += ColumnStep[facing];
      Console.WriteLine($"forward to row {row + 1}, column {column + 1}");
    }

    public static Primitive Running() => Answer(tilesLeft > 0);
  }
}
