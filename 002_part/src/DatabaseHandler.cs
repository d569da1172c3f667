using UnityEngine;
using System.Globalization;
using System.IO;

/// <summary>
/// Reads the level goals from LevelData.csv, shipped beside the game code: one row per level,
/// with its first and second requirement.
/// </summary>
public class DatabaseHandler : MonoBehaviour
{
	private static DatabaseHandler _instance = null;

	// Row 0 holds the first requirement and row 1 the second; the column is the goal type.
	public double[,] targetValDouble = new double[2, 5];

	public static DatabaseHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(DatabaseHandler)) as DatabaseHandler;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Stores the level's requirements in the column of its goal type (level % 5 - 1, remainder 0
	/// in column 4) and returns the mission text. A level past the table takes the last row of
	/// the same goal type.
	/// </summary>
	public string GetTargetVal(int level)
	{
		string[] rows = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "LevelData.csv"));
		while (level >= rows.Length - 1)
		{
			level -= 5;
		}
		string[] row = rows[level + 1].Split(',');
		double first = double.Parse(row[1], CultureInfo.InvariantCulture);
		double second = double.Parse(row[2], CultureInfo.InvariantCulture);
		int col = level % 5 == 0 ? 4 : level % 5 - 1;
		targetValDouble[0, col] = first;
		targetValDouble[1, col] = second;
		switch (col)
		{
		case 0:
			return "Ride " + first + " m";
		case 1:
			return "Collect " + first + " coins";
		case 2:
			return "Make " + first + " jumps";
		case 3:
			return "Ride " + first + " m and collect " + second + " coins";
		default:
			return "Ride " + first + " m and make " + second + " jumps";
		}
	}
}
