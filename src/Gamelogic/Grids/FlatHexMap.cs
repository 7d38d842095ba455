/*
 * Converts between flat-topped hex grid points and 2D world positions using the base map's cell
 * dimensions; GridToWorld is linear, while RawWorldToGrid floors skewed coordinates to find the
 * cell.
 */
using UnityEngine;

namespace Gamelogic.Grids
{
	public class FlatHexMap : AbstractMap<FlatHexPoint>
	{
		private readonly float hexWidth;
		public FlatHexMap(Vector2 cellDimensions) : base(cellDimensions)
		{
			// Column step is three quarters of cell width, e.g. width 2 gives 1.5.
			hexWidth = (1.5f * cellDimensions.x) / 2;
		}

		public override Vector2 GridToWorld(FlatHexPoint point)
		{
			float x = point.X * hexWidth;
			// Each column rises half a cell height.
			float y = ((point.X / 2f) + point.Y) * cellDimensions.y;

			return new Vector2(x, y);
		}

		public override FlatHexPoint RawWorldToGrid(Vector2 point)
		{
			float hexRadius = hexWidth / 1.5f;

			float f2 = point.y / cellDimensions.y;

			float f1 = point.x / hexRadius;
			float q1 = Mathf.FloorToInt(f1 - f2);
			float r1 = Mathf.FloorToInt(f1 + f2);
			float r2 = Mathf.FloorToInt(-2 * f2);

			int x = Mathf.FloorToInt((q1 + r2 + 2) / 3);
			int z = Mathf.FloorToInt((r1 - r2 + 1) / 3);
			int y = -(x + z);

			return new FlatHexPoint(-y, -x);
		}
	}
}
