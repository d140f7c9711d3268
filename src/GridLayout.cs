using UnityEngine;

/// <summary>
/// Places lobby tiles in a grid. A layout is AppConfig's object[]: columns, first X, column step,
/// row step, first Y (negative, rows go downward) and the cell size.
/// </summary>
public class GridLayout
{
	private int columns;
	private int firstX;
	private int stepX;
	private int stepY;
	private int firstY;
	private Vector2 cellSize;

	public void LoadLayout(object[] layout)
	{
		columns = (int)layout[0];
		firstX = (int)layout[1];
		stepX = (int)layout[2];
		stepY = (int)layout[3];
		firstY = (int)layout[4];
		cellSize = (Vector2)layout[5];
	}

	public Vector2 GetCellPositionOffset(int index)
	{
		return new Vector2(firstX + (index % columns) * stepX, firstY - (index / columns) * stepY);
	}

	public Vector2 GetCellSize()
	{
		return cellSize;
	}

	/// <summary>
	/// The Y of the row just below the last tile, so a panel this tall covers every row.
	/// </summary>
	public int GetRowCenterY(int count)
	{
		int rows = (count + columns - 1) / columns;
		return firstY - rows * stepY;
	}
}
