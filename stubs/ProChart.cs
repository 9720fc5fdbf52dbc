// Stand-in for the chart plug-in (CP.ProChart): no drawing. LineChart keeps the data it is handed
// and reports the point under the pointer, as the renderer would; ChartData2D is a real table.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CP.ProChart
{
	/// <summary>
	/// A table of values by [row, column]; setting a cell past the end grows the table.
	/// </summary>
	public class ChartData2D
	{
		readonly List<List<float>> rows = new List<List<float>>();

		public int Rows { get { return rows.Count; } }

		public int Columns(int row)
		{
			return row >= 0 && row < rows.Count ? rows[row].Count : 0;
		}

		public float this[int row, int column]
		{
			get { return rows[row][column]; }
			set
			{
				while (rows.Count <= row)
				{
					rows.Add(new List<float>());
				}
				while (rows[row].Count <= column)
				{
					rows[row].Add(0);
				}
				rows[row][column] = value;
			}
		}
	}

	public class LineChart : MonoBehaviour
	{
		public ChartData2D chartData;
		public Action<int, int> onSelectDelegate;
		public Action<int, int> onOverDelegate;

		/// <summary>
		/// The host puts the pointer on a point: a point the chart holds is reported to
		/// onOverDelegate, anything else as no point (-1, -1).
		/// </summary>
		public void PointerOver(int row, int column)
		{
			bool onPoint = chartData != null && column >= 0 && column < chartData.Columns(row);
			if (onOverDelegate != null)
			{
				onOverDelegate(onPoint ? row : -1, onPoint ? column : -1);
			}
		}
	}
}
