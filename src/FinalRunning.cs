/*
 * Drives a maze robot through the MazeRobot.Robot library and records what it finds in a grid map,
 * kept as 25 text rows with one 3-character cell per column. _Main sets the shared static state
 * and lookup tables, then hands over to startmapping. startmapping senses and stores the start
 * cell at the grid centre, then loops while the robot runs: it decodes the current cell's stored
 * walls, works out which of front, right and left are open, and ranks those neighbours by visit
 * count. It then moves, and senses and stores the new cell's walls, victim flag and visit count.
 * The methods pass data through static fields rather than parameters, so arraychange, hextodec and
 * dectohex read their inputs from, and leave their results in, fields such as mode, change,
 * hexvalue and decvalue. Several loops share the counter i.
 */
using System;
using Microsoft.SmallBasic.Library;

/// <summary>
/// Holds the whole program as static methods over static Primitive fields; every field is global
/// state that several methods read and write, and the order of calls in startmapping decides which
/// values are current.
/// </summary>
sealed class _SmallBasicProgram
{
  /// <summary>
  /// Sensor results for the right, left and front walls relative to the robot's heading;
  /// wallorientationcalculation treats only the text "True" as a wall.
  /// </summary>
  static Primitive rwall1;
  static Primitive lwall1;
  static Primitive fwall1;
  /// <summary>
  /// Cardinal wall flags for the current cell, "True" or "False", set by wallcalculation from the
  /// stored wall digit; the starting values here are overwritten before movepossibility first reads
  /// them.
  /// </summary>
  static Primitive northwall;
  static Primitive southwall;
  static Primitive eastwall;
  static Primitive westwall;
  /// <summary>
  /// Wall bitmask for the cell just sensed, built by wallorientationcalculation with north 1, east
  /// 2, south 4, west 8.
  /// </summary>
  static Primitive walltotal;
  /// <summary>
  /// Victim sensor result; victimmapping checks it against "True".
  /// </summary>
  static Primitive victimtrue;
  static Primitive timesvisited;
  static Primitive wallhex;
  static Primitive victimhex;
  /// <summary>
  /// Heading in degrees clockwise from north, kept at 0, 90, 180 or 270 by the Remainder in each
  /// turn method.
  /// </summary>
  static Primitive truedegree;
  /// <summary>
  /// Heading name looked up in truedirection; every direction-dependent method compares against it.
  /// </summary>
  static Primitive truebearing;
  /// <summary>
  /// Maps 1..4 to North, East, South, West, so the index is truedegree / 90 + 1; the clockwise
  /// order is what makes adding 90 a right turn.
  /// </summary>
  static Primitive truedirection;
  /// <summary>
  /// Grid size in cells; each row string is 3 * 25 = 75 characters, and arraychange also uses 75
  /// directly, so the two must agree.
  /// </summary>
  static Primitive maxx;
  static Primitive maxy;
  /// <summary>
  /// Start cell, Ceiling(25 / 2) = 13 on each axis.
  /// </summary>
  static Primitive centerx;
  static Primitive centery;
  /// <summary>
  /// Per-bearing shift (North 0, East 1, South 2, West -1) added to the wallcalcarray indices so
  /// sensed walls land on the right cardinal bits.
  /// </summary>
  static Primitive changewallcalc;
  static Primitive valuewallcalcarray;
  static Primitive differencewallcalc;
  /// <summary>
  /// Digit tables that dectohex and hextodec index by value + 1.
  /// </summary>
  static Primitive hexstring;
  static Primitive decstring;
  /// <summary>
  /// Scratch output of hextodec and input of dectohex; both helpers overwrite it.
  /// </summary>
  static Primitive decvalue;
  /// <summary>
  /// Robot cell: currentx is the cell slot within a row and currenty is the row key of maparray;
  /// moving north decreases currenty.
  /// </summary>
  static Primitive currentx;
  static Primitive currenty;
  /// <summary>
  /// Step size and sign used by locationmapping; 1 moves one cell per move.
  /// </summary>
  static Primitive neglocation;
  static Primitive minimumfrequency;
  /// <summary>
  /// Ranked moves, entries 1..3 holding "Front", "Right" or "Left" in order of preference;
  /// preferentialfollow reads it.
  /// </summary>
  static Primitive movementpriority;
  /// <summary>
  /// Visit counts of the neighbouring cells: 1 front, 2 right, 3 left.
  /// </summary>
  static Primitive tilefrequency;
  static Primitive fronttilefrequency;
  static Primitive righttilefrequency;
  static Primitive lefttilefrequency;
  /// <summary>
  /// Open moves: slot 1 front, 2 right, 3 left; only the text "True" counts as open.
  /// </summary>
  static Primitive movepossible;
  static Primitive prearray;
  /// <summary>
  /// Replacement text that arraychange writes; mode chooses which of the cell's three characters it
  /// replaces.
  /// </summary>
  static Primitive change;
  static Primitive sufarray;
  static Primitive mode;
  /// <summary>
  /// Set by hextodec when the input was a letter A..F, so a leading "1" is added back.
  /// </summary>
  static Primitive hexappendrequired;
  /// <summary>
  /// Loop counter shared by _Main, wallorientationcalculation, locationmapping,
  /// adjacenttilefrequencycalculation and preferentialfollow; each of these resets it before its
  /// loop.
  /// </summary>
  static Primitive i;
  static Primitive x;
  /// <summary>
  /// Map rows keyed 1..25. Cell x occupies characters 3x-2 (wall digit), 3x-1 (victim flag) and 3x
  /// (visit count), each one hex character.
  /// </summary>
  static Primitive maparray;
  static Primitive calcx;
  /// <summary>
  /// Bit weights indexed 0..6 as 8, 1, 2, 4, 8, 1, 2, so any bearing shift from -1 to 2 still lands
  /// on a defined weight.
  /// </summary>
  static Primitive wallcalcarray;
  /// <summary>
  /// Wall digit of the current cell, first as text and then as its decimal value.
  /// </summary>
  static Primitive currentwalllayout;
  static Primitive hexvalue;
  /// <summary>
  /// Remaining value while wallcalculation peels off wall bits.
  /// </summary>
  static Primitive wallcount;
  /// <summary>
  /// Loop exit flag for preferentialfollow, set to "True" once a move is made.
  /// </summary>
  static Primitive leaveth;
  /// <summary>
/// تابع اصلی
/// </summary>
  internal static void _Main()
  {
    // Sets every shared field to its starting value, builds the empty map and the wall weight
    // table, then runs startmapping; the text window pause runs only after startmapping returns.
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    rwall1 = (Primitive)("");
    lwall1 = (Primitive)("");
    fwall1 = (Primitive)("");
    northwall = (Primitive)("False");
    southwall = (Primitive)("False");
    eastwall = (Primitive)("False");
    westwall = (Primitive)("True");
    walltotal = (Primitive)(0);
    victimtrue = (Primitive)("False");
    timesvisited = (Primitive)(0);
    wallhex = (Primitive)(0);
    victimhex = (Primitive)(0);
    truedegree = (Primitive)(0);
    truebearing = (Primitive)("");
    truedirection = Primitive.SetArrayValue((Primitive)("North"), truedirection, (Primitive)(1));
    truedirection = Primitive.SetArrayValue((Primitive)("East"), truedirection, (Primitive)(2));
    truedirection = Primitive.SetArrayValue((Primitive)("South"), truedirection, (Primitive)(3));
    truedirection = Primitive.SetArrayValue((Primitive)("West"), truedirection, (Primitive)(4));
    maxx = (Primitive)(25);
    maxy = (Primitive)(25);
    centerx = Microsoft.SmallBasic.Library.Math.Ceiling(maxx / (Primitive)(2));
    centery = Microsoft.SmallBasic.Library.Math.Ceiling(maxy / (Primitive)(2));
    changewallcalc = Primitive.SetArrayValue((Primitive)(0), changewallcalc, (Primitive)(1));
    changewallcalc = Primitive.SetArrayValue((Primitive)(1), changewallcalc, (Primitive)(2));
    changewallcalc = Primitive.SetArrayValue((Primitive)(2), changewallcalc, (Primitive)(3));
    changewallcalc = Primitive.SetArrayValue(-(Primitive)(1), changewallcalc, (Primitive)(4));
    valuewallcalcarray = Primitive.SetArrayValue((Primitive)(1), valuewallcalcarray, (Primitive)(1));
    // Front wall
    valuewallcalcarray = Primitive.SetArrayValue((Primitive)(2), valuewallcalcarray, (Primitive)(2));
    // Left wall
    valuewallcalcarray = Primitive.SetArrayValue((Primitive)(4), valuewallcalcarray, (Primitive)(4));
    // Right wall
    differencewallcalc = (Primitive)(0);
    hexstring = (Primitive)("0123456789ABCDEF");
    decstring = (Primitive)("0123456789");
    decvalue = (Primitive)(0);
    currentx = (Primitive)(0);
    currenty = (Primitive)(0);
    neglocation = (Primitive)(1);
    minimumfrequency = (Primitive)(0);
    movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(1));
    movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(2));
    movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
    // These entries copy fields that are still unset here; adjacenttilefrequencycalculation
    // overwrites all three before prioritycalculation reads them.
    tilefrequency = Primitive.SetArrayValue(fronttilefrequency, tilefrequency, (Primitive)(1));
    tilefrequency = Primitive.SetArrayValue(righttilefrequency, tilefrequency, (Primitive)(2));
    tilefrequency = Primitive.SetArrayValue(lefttilefrequency, tilefrequency, (Primitive)(3));
    // Empty text marks a move as blocked, the same state movepossibility resets to on each pass.
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(1));
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(2));
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(3));
    prearray = (Primitive)("");
    change = (Primitive)("");
    sufarray = (Primitive)("");
    mode = (Primitive)("");
    hexappendrequired = (Primitive)("");
    // Each row starts empty and gains "000" per column, so after 25 passes row i is 75 zeros: no
    // walls, no victim and a zero visit count in every cell.
    i = (Primitive)(1);
    while (Primitive.ConvertToBoolean((i <= maxy)))
    {
      x = (Primitive)(1);
      while (Primitive.ConvertToBoolean((x <= maxx)))
      {
        maparray = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Text.Append(Primitive.GetArrayValue(maparray, i), (Primitive)("000")), maparray, i);
        x = x + (Primitive)(1);
      }
      i = i + (Primitive)(1);
    }
    i = (Primitive)(1);
    // Fills indices 1..4 with 2^(i-1), giving 1, 2, 4, 8.
    while (Primitive.ConvertToBoolean((i <= (Primitive)(4))))
    {
      wallcalcarray = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.Power((Primitive)(2), i - (Primitive)(1)), wallcalcarray, i);
      i = i + (Primitive)(1);
    }
    // Copies index 4 to 0 and indices 1 and 2 to 5 and 6. The table then reads 8, 1, 2, 4, 8, 1, 2
    // for indices 0..6, so West's shift of -1 reaches index 0 and South's shift of 2 reaches index
    // 6.
    wallcalcarray = Primitive.SetArrayValue(Primitive.GetArrayValue(wallcalcarray, (Primitive)(0) + (Primitive)(4)), wallcalcarray, (Primitive)(0));
    wallcalcarray = Primitive.SetArrayValue(Primitive.GetArrayValue(wallcalcarray, (Primitive)(5) - (Primitive)(4)), wallcalcarray, (Primitive)(5));
    wallcalcarray = Primitive.SetArrayValue(Primitive.GetArrayValue(wallcalcarray, (Primitive)(6) - (Primitive)(4)), wallcalcarray, (Primitive)(6));
    // startmapping returns only once the robot reports it is no longer running.
    startmapping();
    Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
  /// <summary>
/// تابع مربوط به حرکت رباا جلو
/// </summary>
  internal static void frontmove()
  {
    // Every move ends here. The grid position is updated from truebearing after the robot moves,
    // so the turn methods update truebearing before calling this.
    MazeRobot.Robot.Forward();
    locationmapping();
  }
  /// <summary>
/// تابع مربوط به حرکت به راست ربات
/// </summary>
  internal static void rightmove()
  {
    // Turning by 90 and adding 90 to truedegree keeps the stored heading in step with the robot.
    // For example, from 270 (West) the sum 360 wraps to 0, and index 0 / 90 + 1 = 1 gives North.
    MazeRobot.Robot.Turn((Primitive)(90));
    truedegree = Microsoft.SmallBasic.Library.Math.Remainder(truedegree + (Primitive)(90), (Primitive)(360));
    truebearing = Primitive.GetArrayValue(truedirection, truedegree / (Primitive)(90) + (Primitive)(1));
    frontmove();
  }
  /// <summary>
/// تابع مربوط به حرکت به چپ ربات
/// </summary>
  internal static void leftmove()
  {
    // A left turn is made as a 270 turn. From 0 (North) the heading becomes 270, and index 270 /
    // 90 + 1 = 4 gives West.
    MazeRobot.Robot.Turn((Primitive)(270));
    truedegree = Microsoft.SmallBasic.Library.Math.Remainder(truedegree + (Primitive)(270), (Primitive)(360));
    truebearing = Primitive.GetArrayValue(truedirection, truedegree / (Primitive)(90) + (Primitive)(1));
    frontmove();
  }
  /// <summary>
/// تابع مربوط به حرکت به عقب ربات
/// </summary>
  internal static void backmove()
  {
    // Turns around: from 90 (East), 90 + 180 = 270 gives index 4, West, and the robot then steps
    // one cell that way.
    MazeRobot.Robot.Turn((Primitive)(180));
    truedegree = Microsoft.SmallBasic.Library.Math.Remainder(truedegree + (Primitive)(180), (Primitive)(360));
    truebearing = Primitive.GetArrayValue(truedirection, truedegree / (Primitive)(90) + (Primitive)(1));
    frontmove();
  }
  /// <summary>
/// تابع مربوط به خواندن حسگرهای ربات برای دیوارهای جلو و چپ و راست و وجود قربانی
/// </summary>
  internal static void sensorreading()
  {
    // Stores the three relative walls and the victim reading for the cell the robot is on;
    // wallorientationcalculation and victimmapping use them, so this runs after each move and
    // before those two.
    fwall1 = MazeRobot.Robot.ReadWall((Primitive)("Front"));
    lwall1 = MazeRobot.Robot.ReadWall((Primitive)("Left"));
    rwall1 = MazeRobot.Robot.ReadWall((Primitive)("Right"));
    victimtrue = MazeRobot.Robot.ReadVictim();
  }
  /// <summary>
/// تابعی نوشته شده برای تغییر یک نویسه در سطر جاری آرایه نقشه. متغیر mode موقعیت و متغیر change مقدار تغییر را نشان میدهد
/// </summary>
  internal static void arraychange()
  {
    // Adjusts the array for wall layout, traversed tiles, and frequencies which uses modes here {mode = 0 , 
// mode = 1 , mode = 2}
    calcx = currentx * (Primitive)(3) - mode;
    // Replaces one character of row currenty at position 3 * currentx - mode: mode 0 is the visit
    // count, 1 the victim flag and 2 the wall digit. Example: x = 13 with mode 2 gives 37, so
    // characters 1..36 are kept, the 37th becomes change, and 38..75 (length 75 - 37 = 38) follow.
    prearray = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (Primitive)(1), calcx - (Primitive)(1));
    sufarray = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), calcx + (Primitive)(1), (Primitive)(75) - calcx);
    // change is expected to be one character; longer text would shift every later cell in the row,
    // because positions come from fixed widths.
    maparray = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Text.Append(Microsoft.SmallBasic.Library.Text.Append(prearray, change), sufarray), maparray, currenty);
  }
  /// <summary>
/// تابعی نوشته شده برای کاملار کردن آرایه مربوط به دیوار ها در سه جهت چپ و راست و جلو با توجه به جهت
/// </summary>
  internal static void wallorientationcalculation()
  {
    // Finds the bearing's index in truedirection and takes its shift from changewallcalc; if
    // truebearing matches none of the four names, differencewallcalc keeps its previous value.
    i = (Primitive)(1);
    while (Primitive.ConvertToBoolean((i <= (Primitive)(4))))
    {
      // Here is essentially looping to find the difference
      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(truedirection, i) == truebearing))
      {
        differencewallcalc = Primitive.GetArrayValue(changewallcalc, i);
        // The i iterator is used for a dual purpose. First, it defines which String has to be examined.
// Second, it selects the difference which needs to be calculated. The difference is added to the base
// changes when calculating front, left, and right, so the wall layout ends up in the cardinal directions
// North, East, South, West.
      }
      i = i + (Primitive)(1);
    }
    // Basically adding all together: for each wall that is present, its value is added to the wall total.
    if (Primitive.ConvertToBoolean(fwall1 == (Primitive)("True")))
    {
      // Front reads wallcalcarray at 1 + shift, right at 2 + shift and left at 4 + shift. Facing
      // North that gives 1, 2, 8 (north, east, west); facing East 2, 4, 1; facing South 4, 8, 2;
      // facing West indices 0, 1, 3 give 8, 1, 4.
      if (Primitive.ConvertToBoolean(lwall1 == (Primitive)("True")))
      {
        if (Primitive.ConvertToBoolean(rwall1 == (Primitive)("True")))
        {
          // Example: facing East with all three walls, 2 + 4 + 1 = 7.
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(1) + differencewallcalc) + Primitive.GetArrayValue(wallcalcarray, (Primitive)(2) + differencewallcalc) + Primitive.GetArrayValue(wallcalcarray, (Primitive)(4) + differencewallcalc);
        }
        else
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(1) + differencewallcalc) + Primitive.GetArrayValue(wallcalcarray, (Primitive)(4) + differencewallcalc);
        }
      }
      else
      {
        if (Primitive.ConvertToBoolean(rwall1 == (Primitive)("True")))
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(1) + differencewallcalc) + Primitive.GetArrayValue(wallcalcarray, (Primitive)(2) + differencewallcalc);
        }
        else
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(1) + differencewallcalc);
        }
      }
    }
    else
    {
      if (Primitive.ConvertToBoolean(lwall1 == (Primitive)("True")))
      {
        if (Primitive.ConvertToBoolean(rwall1 == (Primitive)("True")))
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(2) + differencewallcalc) + Primitive.GetArrayValue(wallcalcarray, (Primitive)(4) + differencewallcalc);
        }
        else
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(4) + differencewallcalc);
        }
      }
      else
      {
        if (Primitive.ConvertToBoolean(rwall1 == (Primitive)("True")))
        {
          walltotal = Primitive.GetArrayValue(wallcalcarray, (Primitive)(2) + differencewallcalc);
        }
        else
        {
          // No walls sensed gives 0. The side behind the robot is not sensed, so its bit is never
          // added here.
          walltotal = (Primitive)(0);
        }
      }
    }
  }
  /// <summary>
/// تابع مبنی بر محاسبه دیوارها در سلولی که ربات در آن است
/// </summary>
  internal static void wallcalculation()
  {
    // Calculates the wall layout based off the hex value of the cell the robot is on.
    currentwalllayout = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), currentx * (Primitive)(3) - (Primitive)(2), (Primitive)(1));
    // method is West, South, East, North
    hexvalue = currentwalllayout;
    // Reads the wall digit at position 3x - 2 of the current row and converts it. decvalue comes
    // back as digit text, such as "11" for "B", which the Primitive comparisons below treat as a
    // number.
    hextodec();
    currentwalllayout = decvalue;
    wallcount = currentwalllayout;
    // Peels bits from the largest: 8 is west, 4 south and 2 east, and a remaining 1 is north.
    // Example "B" = 11: west is set, leaving 3; 3 - 4 is below zero, so south is clear; east is
    // set, leaving 1; north is set.
    if (Primitive.ConvertToBoolean((currentwalllayout > (Primitive)(0))))
    {
      if (Primitive.ConvertToBoolean((wallcount - (Primitive)(8) >= (Primitive)(0))))
      {
        westwall = (Primitive)("True");
        wallcount = wallcount - (Primitive)(8);
        if (Primitive.ConvertToBoolean((wallcount - (Primitive)(4) >= (Primitive)(0))))
        {
          southwall = (Primitive)("True");
          wallcount = wallcount - (Primitive)(4);
          if (Primitive.ConvertToBoolean((wallcount - (Primitive)(2) >= (Primitive)(0))))
          {
            eastwall = (Primitive)("True");
            wallcount = wallcount - (Primitive)(2);
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
          else
          {
            eastwall = (Primitive)("False");
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
        }
        else
        {
          southwall = (Primitive)("False");
          if (Primitive.ConvertToBoolean((wallcount - (Primitive)(2) >= (Primitive)(0))))
          {
            eastwall = (Primitive)("True");
            wallcount = wallcount - (Primitive)(2);
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
          else
          {
            eastwall = (Primitive)("False");
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
        }
      }
      else
      {
        westwall = (Primitive)("False");
        if (Primitive.ConvertToBoolean((wallcount - (Primitive)(4) >= (Primitive)(0))))
        {
          southwall = (Primitive)("True");
          wallcount = wallcount - (Primitive)(4);
          if (Primitive.ConvertToBoolean((wallcount - (Primitive)(2) >= (Primitive)(0))))
          {
            eastwall = (Primitive)("True");
            wallcount = wallcount - (Primitive)(2);
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
          else
          {
            eastwall = (Primitive)("False");
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
        }
        else
        {
          southwall = (Primitive)("False");
          if (Primitive.ConvertToBoolean((wallcount - (Primitive)(2) >= (Primitive)(0))))
          {
            eastwall = (Primitive)("True");
            wallcount = wallcount - (Primitive)(2);
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
            else
            {
              northwall = (Primitive)("False");
            }
          }
          else
          {
            eastwall = (Primitive)("False");
            // Only a value of exactly 1 reaches this branch (above zero, with no west, south or
            // east bit), so north is always set here.
            if (Primitive.ConvertToBoolean((wallcount - (Primitive)(1) >= (Primitive)(0))))
            {
              northwall = (Primitive)("True");
            }
          }
        }
      }
    }
    else
    {
      // A zero digit clears all four flags.
      northwall = (Primitive)("False");
      eastwall = (Primitive)("False");
      southwall = (Primitive)("False");
      westwall = (Primitive)("False");
    }
  }
  /// <summary>
/// تابع مربوط به پیدا کردن محل ربات در نقشه
/// </summary>
  internal static void centerlocation()
  {
    // Places the robot at the grid centre, 13 and 13, so it can move up to 12 cells in any
    // direction before a coordinate leaves 1..25.
    currentx = centerx;
    currenty = centery;
  }
  /// <summary>
/// تابع مربوط به ثبت وجود یا عدم وجود قربانی در خانه فعلی نقشه
/// </summary>
  internal static void victimmapping()
  {
    // Writes 1 or 0 into the victim slot (mode 1) of the current cell. The flag is rewritten on
    // every visit, so a later visit without a victim reading sets it back to 0.
    if (Primitive.ConvertToBoolean(victimtrue == (Primitive)("True")))
    {
      mode = (Primitive)(1);
      change = (Primitive)(1);
      arraychange();
      // victim is around, so make just have the robot move around to find it till it gets traversed.
    }
    else
    {
      mode = (Primitive)(1);
      change = (Primitive)(0);
      arraychange();
    }
  }
  /// <summary>
/// تابع مربوط به محاسبه مسیر های امتحان شده و مسیر های نشده که در آرایه نقشه ذخیره می شوند را انجام می دهد
/// </summary>
  internal static void frequencycalculation()
  {
    // Reads the visit-count character at 3x. If the count is 14 or less, it adds one and writes
    // the count back as a single hex digit; 15 ("F") stays at 15 so the slot keeps one character.
    // Example: "9" becomes 10 and is written as "A".
    hexvalue = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), currentx * (Primitive)(3), (Primitive)(1));
    hextodec();
    if (Primitive.ConvertToBoolean((decvalue <= (Primitive)(14))))
    {
      mode = (Primitive)(0);
      decvalue = decvalue + (Primitive)(1);
      dectohex();
      change = hexvalue;
      arraychange();
    }
  }
  /// <summary>
/// تابع مربوط به ذخیره تابع مسیر اولیه ربات در نقشه
/// </summary>
  internal static void setstartfrequency()
  {
    // Marks the start cell as visited once before the first move; later visits are counted by
    // frequencycalculation.
    mode = (Primitive)(0);
    change = (Primitive)("1");
    arraychange();
  }
  /// <summary>
/// تابع مربوط به استفاده از تابع محاسبه دیوار های موجود در یک سلول
/// </summary>
  internal static void wallarraycalculation()
  {
    // Computes the wall mask for the current cell and bearing, turns it into one hex character and
    // writes it into the wall slot at 3x - 2. Example: facing North with front and left walls, 1 +
    // 8 = 9 is written as "9".
    wallorientationcalculation();
    decvalue = walltotal;
    dectohex();
    change = hexvalue;
    mode = (Primitive)(2);
    arraychange();
  }
  /// <summary>
/// تابعی برای طراحی مختصات ربات
/// </summary>
  internal static void locationmapping()
  {
    // Steps one cell along truebearing: North decreases y, South increases it, East increases x
    // and West decreases it. These signs match the neighbour lookups in
    // adjacenttilefrequencycalculation. The loop leaves the shared i at 5.
    i = (Primitive)(1);
    while (Primitive.ConvertToBoolean((i <= (Primitive)(4))))
    {
      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(truedirection, i) == truebearing))
      {
        if (Primitive.ConvertToBoolean(i == (Primitive)(1)))
        {
          currenty = currenty + (Primitive)(1) * -neglocation;
        }
        else
        {
          if (Primitive.ConvertToBoolean(i == (Primitive)(2)))
          {
            currentx = currentx + (Primitive)(1) * neglocation;
          }
          else
          {
            if (Primitive.ConvertToBoolean(i == (Primitive)(3)))
            {
              currenty = currenty + (Primitive)(1) * neglocation;
            }
            else
            {
              currentx = currentx + (Primitive)(1) * -neglocation;
            }
          }
        }
      }
      i = i + (Primitive)(1);
    }
  }
  /// <summary>
/// تابع محاسبه مسیرهای تمام شده و مسیر هایی که تمام نشده اند اطراف ربات و ذخیره آن ها در آرایه نقشه. این تابع بیشتر در مواقع پیوتن قرار داده می شود. که در سه سمت چپ و راست و جلو قرار است فعالیت کند. نام برای راهنمایی بهتر قرار داده شده است
/// </summary>
  internal static void adjacenttilefrequencycalculation()
  {
    // Picks the cells that lie in front, to the right and to the left for the current bearing, and
    // reads each one's visit-count character at 3 * column. Facing North: front is row y - 1,
    // right column x + 1, left column x - 1. Facing East: front x + 1, right row y + 1, left row y
    // - 1. South and West mirror these.
    i = (Primitive)(1);
    while (Primitive.ConvertToBoolean((i <= (Primitive)(4))))
    {
      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(truedirection, i) == truebearing))
      {
        if (Primitive.ConvertToBoolean(i == (Primitive)(1)))
        {
          fronttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty - (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
          // The first row for sure, then its X+1, and X-1
          righttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx + (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
          lefttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx - (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
        }
        else
        {
          if (Primitive.ConvertToBoolean(i == (Primitive)(2)))
          {
            fronttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx + (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
            righttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty + (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
            lefttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty - (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
          }
          else
          {
            if (Primitive.ConvertToBoolean(i == (Primitive)(3)))
            {
              fronttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty + (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
              righttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx - (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
              lefttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx + (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
            }
            else
            {
              fronttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty), (currentx - (Primitive)(1)) * (Primitive)(3), (Primitive)(1));
              righttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty - (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
              lefttilefrequency = Microsoft.SmallBasic.Library.Text.GetSubText(Primitive.GetArrayValue(maparray, currenty + (Primitive)(1)), currentx * (Primitive)(3), (Primitive)(1));
            }
          }
        }
      }
      i = i + (Primitive)(1);
    }
    // Converts the three characters into tilefrequency 1 (front), 2 (right) and 3 (left). hextodec
    // reuses hexvalue and decvalue, so each result is stored before the next call.
    hexvalue = fronttilefrequency;
    hextodec();
    tilefrequency = Primitive.SetArrayValue(decvalue, tilefrequency, (Primitive)(1));
    hexvalue = righttilefrequency;
    hextodec();
    tilefrequency = Primitive.SetArrayValue(decvalue, tilefrequency, (Primitive)(2));
    hexvalue = lefttilefrequency;
    hextodec();
    tilefrequency = Primitive.SetArrayValue(decvalue, tilefrequency, (Primitive)(3));
  }
  /// <summary>
/// تابع مربوط به ذخیره اولویت های حرکتی ربات با توجه مسیر های تمام شده و نشده و در کل اولویت ربات که جلو است سپس راست و بعد چپ
/// </summary>
  internal static void prioritycalculation()
  {
    // Orders front, right and left by visit count, fewest first. This block runs when front
    // differs from right and right differs from left, and it matches strict orderings; for
    // example, counts 2, 0, 5 (front, right, left) give Right, Front, Left. If front equals left,
    // no strict order holds here and the tie block below sets the order.
    if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) != Primitive.GetArrayValue(tilefrequency, (Primitive)(2))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) != Primitive.GetArrayValue(tilefrequency, (Primitive)(3))))))
    {
      // difference       
      if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(2))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(3))))))
      {
        // Front Pref , Right Pref, Last Pref
        movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(1));
        movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(2));
        movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
      }
      else
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(3))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(3)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(2))))))
        {
          // Front Pref , Left Pref, Last Pref
          movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(1));
          movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(2));
          movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(3));
        }
        else
        {
          if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(1))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(3))))))
          {
            // Right Pref , Front Pref, Last Pref
            movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
            movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(2));
            movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
          }
          else
          {
            if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(3))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(3)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(1))))))
            {
              // Right Pref , Left Pref, Last Pref
              movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
              movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(2));
              movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(3));
            }
            else
            {
              if (Primitive.ConvertToBoolean(Primitive.op_And((Primitive.GetArrayValue(tilefrequency, (Primitive)(3)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(1))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(2))))))
              {
                // Left Pref , Front Pref, Last Pref
                movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(1));
                movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(2));
                movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(3));
              }
              else
              {
                if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(tilefrequency, (Primitive)(3)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(1)))))
                {
                  // Left Pref , Right Pref, Last Pref
                  movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(1));
                  movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(2));
                  movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(3));
                }
              }
            }
          }
        }
      }
    }
    // Handles ties. Front and right tied below left puts right first; tied above left puts left
    // first. Front and left tied puts front first if the tie is lowest, otherwise right. Right and
    // left tied puts right first if lowest, otherwise front.
    if (Primitive.ConvertToBoolean(Primitive.op_Or(Primitive.op_Or((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(2))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(3)))), (Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(3))))))
    {
      // same        
      if (Primitive.ConvertToBoolean(Primitive.op_And(Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(2)), Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) != Primitive.GetArrayValue(tilefrequency, (Primitive)(3)))))
      {
        // Either 1 Or 2                 
        if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(3)))))
        {
          // Example: counts 1, 1, 3 give Right, Front, Left.
          movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
          movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(2));
          movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
        }
        else
        {
          movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(1));
          movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(2));
          movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(3));
        }
      }
      else
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(3)), Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) != Primitive.GetArrayValue(tilefrequency, (Primitive)(2)))))
        {
          // 1 or 3 
          if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(2)))))
          {
            movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(1));
            movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(2));
            movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(3));
          }
          else
          {
            movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
            movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(2));
            movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
          }
        }
        else
        {
          if (Primitive.ConvertToBoolean(Primitive.op_And(Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(3)), Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) != Primitive.GetArrayValue(tilefrequency, (Primitive)(1)))))
          {
            // 3 or 2
            if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) < Primitive.GetArrayValue(tilefrequency, (Primitive)(1)))))
            {
              movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
              movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(2));
              movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(3));
            }
            else
            {
              movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(1));
              movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(2));
              movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
            }
          }
        }
        // All three equal fails every pair test above and falls through to here, giving Right,
        // Front, Left.
        if (Primitive.ConvertToBoolean(Primitive.op_And(Primitive.GetArrayValue(tilefrequency, (Primitive)(1)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(2)), Primitive.GetArrayValue(tilefrequency, (Primitive)(2)) == Primitive.GetArrayValue(tilefrequency, (Primitive)(3)))))
        {
          // all same
          movementpriority = Primitive.SetArrayValue((Primitive)("Right"), movementpriority, (Primitive)(1));
          movementpriority = Primitive.SetArrayValue((Primitive)("Front"), movementpriority, (Primitive)(2));
          movementpriority = Primitive.SetArrayValue((Primitive)("Left"), movementpriority, (Primitive)(3));
        }
      }
    }
  }
  /// <summary>
/// تابع مربوط به اولویت دهی حرکت استوار بر مسیر های نیمه تمام
/// </summary>
  internal static void preferentialfollow()
  {
    // Walks movementpriority in order and makes the first move whose movepossible slot is "True",
    // then stops through leaveth. movementpriority has only three entries, so at i = 4 the value
    // matches no name and backmove runs. That happens only when none of the three ranked moves was
    // open.
    i = (Primitive)(1);
    leaveth = (Primitive)("False");
    while (Primitive.ConvertToBoolean(Primitive.op_And((leaveth == (Primitive)("False")), (i <= (Primitive)(4)))))
    {
      // Loop until done or the statement limit is exceeded.
      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movementpriority, i) == (Primitive)("Front")))
      {
        if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movepossible, (Primitive)(1)) == (Primitive)("True")))
        {
          frontmove();
          leaveth = (Primitive)("True");
        }
      }
      else
      {
        if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movementpriority, i) == (Primitive)("Right")))
        {
          if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movepossible, (Primitive)(2)) == (Primitive)("True")))
          {
            rightmove();
            leaveth = (Primitive)("True");
          }
        }
        else
        {
          if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movementpriority, i) == (Primitive)("Left")))
          {
            if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(movepossible, (Primitive)(3)) == (Primitive)("True")))
            {
              leftmove();
              leaveth = (Primitive)("True");
            }
          }
          else
          {
            backmove();
          }
        }
      }
      i = i + (Primitive)(1);
    }
  }
  /// <summary>
/// تابع مربوط به تمام فعالیت های ربات در هنگام جستجو که شامل نقشه یابی و موقعیت و ارزش خانه ها برای ذخیره می باشد.
/// </summary>
  internal static void startmapping()
  {
    // Reads the sensors, places the robot at 13, 13 facing North (matching truedegree 0), then
    // stores the start cell's wall mask and first visit. centerlocation must come before
    // wallarraycalculation because arraychange writes at currentx and currenty.
    sensorreading();
    // Find the robot's location
    centerlocation();
    // Find true bearing of robot
    truebearing = (Primitive)("North");
    // Get a general array for the wall calculation
    wallarraycalculation();
    // Save that location of set one as starting and visited location
    setstartfrequency();
    // Each pass decodes the walls stored for the cell the robot stands on, decides on and makes
    // one move, then senses and stores walls, victim flag and visit count for the cell it arrived
    // at. wallcalculation therefore relies on the wall digit written at the end of the previous
    // pass or by the setup above.
    while (Primitive.ConvertToBoolean(MazeRobot.Robot.Running()))
    {
      wallcalculation();
      movepossibility();
      adjacenttilefrequencycalculation();
      prioritycalculation();
      // Changes currentx, currenty and possibly truebearing; every call after this one refers to
      // the new cell.
      preferentialfollow();
      sensorreading();
      wallarraycalculation();
      victimmapping();
      frequencycalculation();
    }
  }
  /// <summary>
/// تابغ محاسبسه مسیر های که هنوز تمام کامل نشده است که ممکن است حرکت به آن ها بالقوه باشد سپس حرکت به سمت حرکت های بالفعل با توجه به مسیر ها مکن و ناکس سنگی ربات انجام می گیرد.
/// </summary>
  internal static void movepossibility()
  {
    // Clears all three slots first so an earlier "True" cannot survive a wall found now; any slot
    // left empty counts as blocked in preferentialfollow.
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(1));
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(2));
    movepossible = Primitive.SetArrayValue((Primitive)(""), movepossible, (Primitive)(3));
    // Maps the cardinal wall flags to slots 1 front, 2 right and 3 left for the bearing: facing
    // North these are north, east, west; South gives south, west, east; East gives east, south,
    // north; West gives west, north, south.
    if (Primitive.ConvertToBoolean(truebearing == (Primitive)("North")))
    {
      if (Primitive.ConvertToBoolean(northwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(1));
      }
      if (Primitive.ConvertToBoolean(eastwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(2));
      }
      if (Primitive.ConvertToBoolean(westwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(3));
      }
    }
    if (Primitive.ConvertToBoolean(truebearing == (Primitive)("South")))
    {
      if (Primitive.ConvertToBoolean(southwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(1));
      }
      if (Primitive.ConvertToBoolean(westwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(2));
      }
      if (Primitive.ConvertToBoolean(eastwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(3));
      }
    }
    if (Primitive.ConvertToBoolean(truebearing == (Primitive)("East")))
    {
      if (Primitive.ConvertToBoolean(eastwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(1));
      }
      if (Primitive.ConvertToBoolean(southwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(2));
      }
      if (Primitive.ConvertToBoolean(northwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(3));
      }
    }
    if (Primitive.ConvertToBoolean(truebearing == (Primitive)("West")))
    {
      if (Primitive.ConvertToBoolean(westwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(1));
      }
      if (Primitive.ConvertToBoolean(northwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(2));
      }
      if (Primitive.ConvertToBoolean(southwall == (Primitive)("False")))
      {
        movepossible = Primitive.SetArrayValue((Primitive)("True"), movepossible, (Primitive)(3));
      }
    }
  }
  /// <summary>
/// تابع تبدیل اعدادی که مقدار بیش از 9 دارند را به حروف هگزادسیمال بدل می کند
/// </summary>
  internal static void dectohex()
  {
    // Takes decvalue modulo 16 and picks the character at that value + 1 in hexstring, so 0..15
    // become "0".."F"; for example, 11 gives the 12th character, "B". The modulo also overwrites
    // decvalue.
    decvalue = Microsoft.SmallBasic.Library.Math.Remainder(decvalue, (Primitive)(16));
    hexvalue = Microsoft.SmallBasic.Library.Text.GetSubText(hexstring, decvalue + (Primitive)(1), (Primitive)(1));
  }
  /// <summary>
/// تبدیل حروف هگزادسیمال به اعدادی که بالاتر از 10 می باشند
/// </summary>
  internal static void hextodec()
  {
    // Turns one hex character in hexvalue into decimal text in decvalue. Letters A..F become
    // 10..15 and set hexappendrequired; the value is reduced modulo 10 and looked up in decstring,
    // and a "1" is put back in front for letters. Example: "D" gives 13, then 3, then "3", then
    // "13". A digit such as "7" passes through as "7".
    hexappendrequired = (Primitive)("False");
    if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("A")))
    {
      hexvalue = (Primitive)(10);
      hexappendrequired = (Primitive)("True");
    }
    else
    {
      if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("B")))
      {
        hexvalue = (Primitive)(11);
        hexappendrequired = (Primitive)("True");
      }
      else
      {
        if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("C")))
        {
          hexvalue = (Primitive)(12);
          hexappendrequired = (Primitive)("True");
        }
        else
        {
          if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("D")))
          {
            hexvalue = (Primitive)(13);
            hexappendrequired = (Primitive)("True");
          }
          else
          {
            if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("E")))
            {
              hexvalue = (Primitive)(14);
              hexappendrequired = (Primitive)("True");
            }
            else
            {
              if (Primitive.ConvertToBoolean(hexvalue == (Primitive)("F")))
              {
                hexvalue = (Primitive)(15);
                hexappendrequired = (Primitive)("True");
              }
            }
          }
        }
      }
    }
    // The modulo keeps the decstring lookup within its ten characters; the tens digit is restored
    // from hexappendrequired below.
    hexvalue = Microsoft.SmallBasic.Library.Math.Remainder(hexvalue, (Primitive)(10));
    decvalue = Microsoft.SmallBasic.Library.Text.GetSubText(decstring, hexvalue + (Primitive)(1), (Primitive)(1));
    if (Primitive.ConvertToBoolean(hexappendrequired == (Primitive)("True")))
    {
      decvalue = Microsoft.SmallBasic.Library.Text.Append((Primitive)("1"), decvalue);
    }
  }
}
