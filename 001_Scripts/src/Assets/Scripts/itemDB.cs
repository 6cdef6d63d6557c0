using UnityEngine;

public class itemDB : MonoBehaviour
{

	/// <summary>
	/// Array length caps the ids a table accepts: sprite holds ids 0 to 35, so a sprite cell on row
	/// 36 makes the type initializer throw.
	/// </summary>
	public static string[] name = new string[100]; 
	public static string[] sprite = new string[36];
	public static string[] hgc = new string[100];
	public static int[] cashprice = new int[75];
	public static int[] bin = new int[75];
	public static int[] aws = new int[75];
	public static int[] goldprice = new int[100];
	public static int[] lux = new int[100];
	public static int[] na = new int[100];
	public static int[] lvl_unlock = new int[75];
	public static float[] damage = new float[36];
	public static float[] firerate = new float[36];
	public static float[] range = new float[36];
	public static float[] accuracy = new float[36];
	public static float[] weight = new float[36];
	public static int[] ammo_cost = new int[27];
	public static int[] clipsize = new int[27];
	public static float[] reloadspeed = new float[27];
	public static float[] healthboost = new float[40];
	public static float[] speedboost = new float[40];
	public static float[] accuracyboost = new float[40];
	public static float[] reloadboost = new float[40];

	// Filled from the text asset Resources/itemDB the first time a script reads a table: a line that
	// starts with "id" names the table of each column of the lines below it; an empty cell is skipped.
	static itemDB()
	{
		string[] tables = null;
		foreach (string line in ((TextAsset)Resources.Load("itemDB", typeof(TextAsset))).text.Split('\n'))
		{
			string[] cells = line.TrimEnd('\r').Split('\t');
			// A later id row remaps the columns; rows of one cell, or starting with #, are
			// ignored.
			if (cells[0] == "id") tables = cells;
			else if (tables != null && cells.Length > 1 && !cells[0].StartsWith("#"))
				for (int i = 1; i < cells.Length; i++)
				{
					if (cells[i] == "") continue;
					// The header cell must match a public static field name exactly.
					System.Array table = (System.Array)typeof(itemDB).GetField(tables[i]).GetValue(null);
					// InvariantCulture makes 0.5 parse the same under every device locale.
					table.SetValue(System.Convert.ChangeType(cells[i], table.GetType().GetElementType(), System.Globalization.CultureInfo.InvariantCulture), int.Parse(cells[0]));
				}
		}
	}

}
