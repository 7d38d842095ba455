// Stand-in for the Gamelogic grids asset, written from the game's callers: hex points, the pointy
// hex grid that MapGenerator keeps, the map base class that FlatHexMap derives from, A* over the
// grid, and the asset's list and transform extensions.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Gamelogic
{
    public static class Extensions
    {
        /// <summary>Shuffles the list in place, every order equally likely, through UnityEngine.Random.</summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = UnityEngine.Random.Range(0, i + 1);
                (list[i], list[j]) = (list[j], list[i]);
            }
        }

        /// <summary>One item, each equally likely.</summary>
        public static T RandomItem<T>(this IList<T> list) => list[UnityEngine.Random.Range(0, list.Count)];

        public static List<TPoint> ToPointList<TPoint>(this IEnumerable<TPoint> points) => points.ToList();

        public static void SetLocalRotationY(this Transform transform, float angle)
        {
            var e = transform.localEulerAngles;
            transform.localEulerAngles = new Vector3(e.x, angle, e.z);
        }

        public static void SetLocalRotationZ(this Transform transform, float angle)
        {
            var e = transform.localEulerAngles;
            transform.localEulerAngles = new Vector3(e.x, e.y, angle);
        }
    }
}

namespace Gamelogic.Grids
{
    /// <summary>A hex of a pointy-topped grid in axial coordinates: X along a row, Y up the rows.</summary>
    public readonly struct PointyHexPoint : IEquatable<PointyHexPoint>
    {
        public int X { get; }
        public int Y { get; }
        public PointyHexPoint(int x, int y) { X = x; Y = y; }

        public static readonly PointyHexPoint East = new PointyHexPoint(1, 0);
        public static readonly PointyHexPoint West = new PointyHexPoint(-1, 0);
        public static readonly PointyHexPoint NorthEast = new PointyHexPoint(0, 1);
        public static readonly PointyHexPoint NorthWest = new PointyHexPoint(-1, 1);
        public static readonly PointyHexPoint SouthEast = new PointyHexPoint(1, -1);
        public static readonly PointyHexPoint SouthWest = new PointyHexPoint(0, -1);
        public static readonly PointyHexPoint[] Directions = { East, NorthEast, NorthWest, West, SouthWest, SouthEast };

        public static PointyHexPoint operator +(PointyHexPoint a, PointyHexPoint b) => new PointyHexPoint(a.X + b.X, a.Y + b.Y);
        public static PointyHexPoint operator -(PointyHexPoint a, PointyHexPoint b) => new PointyHexPoint(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(PointyHexPoint a, PointyHexPoint b) => a.Equals(b);
        public static bool operator !=(PointyHexPoint a, PointyHexPoint b) => !a.Equals(b);

        /// <summary>The number of steps from this hex to the other.</summary>
        public int DistanceFrom(PointyHexPoint other)
        {
            int dx = X - other.X, dy = Y - other.Y;
            return (Math.Abs(dx) + Math.Abs(dy) + Math.Abs(dx + dy)) / 2;
        }

        public bool Equals(PointyHexPoint other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is PointyHexPoint p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"({X}, {Y})";
    }

    /// <summary>A hex of a flat-topped grid: X is the column, Y the place in it.</summary>
    public readonly struct FlatHexPoint : IEquatable<FlatHexPoint>
    {
        public int X { get; }
        public int Y { get; }
        public FlatHexPoint(int x, int y) { X = x; Y = y; }
        public bool Equals(FlatHexPoint other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is FlatHexPoint p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"({X}, {Y})";
    }

    /// <summary>Turns grid points into world positions and back, for cells of a given size.</summary>
    public abstract class AbstractMap<TPoint>
    {
        protected readonly Vector2 cellDimensions;
        protected AbstractMap(Vector2 cellDimensions) { this.cellDimensions = cellDimensions; }
        public abstract Vector2 GridToWorld(TPoint point);
        public abstract TPoint RawWorldToGrid(Vector2 point);
    }

    /// <summary>A shape of pointy hexes, one cell each, indexed by point.</summary>
    public class PointyHexGrid<TCell>
    {
        readonly Dictionary<PointyHexPoint, TCell> cells = new Dictionary<PointyHexPoint, TCell>();

        /// <summary>width hexes in each of height rows, the rows staggered as a rectangle on screen.</summary>
        public static PointyHexGrid<TCell> Rectangle(int width, int height)
        {
            var grid = new PointyHexGrid<TCell>();
            for (int y = 0; y < height; y++)
                for (int x = -(y / 2); x < width - (y / 2); x++)
                    grid.cells[new PointyHexPoint(x, y)] = default;
            return grid;
        }

        /// <summary>The cell at a point of the grid; a point outside it holds none.</summary>
        public TCell this[PointyHexPoint point]
        {
            get => cells.TryGetValue(point, out var cell) ? cell : default;
            set
            {
                if (!cells.ContainsKey(point)) throw new ArgumentOutOfRangeException(nameof(point), point + " is outside the grid");
                cells[point] = value;
            }
        }

        public bool Contains(PointyHexPoint point) => cells.ContainsKey(point);

        public IEnumerable<PointyHexPoint> Points => cells.Keys;

        /// <summary>The neighbours that lie inside the grid.</summary>
        public IEnumerable<PointyHexPoint> GetNeighbors(PointyHexPoint point) => GetAllNeighbors(point).Where(Contains);

        /// <summary>All six neighbours, inside the grid or not.</summary>
        public IEnumerable<PointyHexPoint> GetAllNeighbors(PointyHexPoint point) => PointyHexPoint.Directions.Select(d => point + d);
    }

    public static class Algorithms
    {
        public static class Heuristics
        {
            /// <summary>The hex distance: never more than the steps a path takes.</summary>
            public static float Distance(PointyHexPoint p, PointyHexPoint q) => p.DistanceFrom(q);
        }

        /// <summary>
        /// The shortest path from start to goal, both included, stepping only onto cells that
        /// isAccessible lets through (the goal too); null where the goal can't be reached.
        /// </summary>
        public static IEnumerable<PointyHexPoint> AStar<TCell>(PointyHexGrid<TCell> grid, PointyHexPoint start, PointyHexPoint goal,
            Func<PointyHexPoint, PointyHexPoint, float> heuristic, Func<TCell, bool> isAccessible,
            Func<PointyHexPoint, PointyHexPoint, float> neighborToNeighborCost)
        {
            var cameFrom = new Dictionary<PointyHexPoint, PointyHexPoint>();
            var cost = new Dictionary<PointyHexPoint, float> { [start] = 0 };
            var open = new PriorityQueue<PointyHexPoint, float>();
            var closed = new HashSet<PointyHexPoint>();
            open.Enqueue(start, heuristic(start, goal));
            while (open.TryDequeue(out var current, out _))
            {
                if (current.Equals(goal))
                {
                    var path = new List<PointyHexPoint> { current };
                    while (cameFrom.TryGetValue(current, out current)) path.Add(current);
                    path.Reverse();
                    return path;
                }
                if (!closed.Add(current)) continue;
                foreach (var next in grid.GetNeighbors(current))
                {
                    if (closed.Contains(next) || !isAccessible(grid[next])) continue;
                    float through = cost[current] + neighborToNeighborCost(current, next);
                    if (cost.TryGetValue(next, out float known) && known <= through) continue;
                    cost[next] = through;
                    cameFrom[next] = current;
                    open.Enqueue(next, through + heuristic(next, goal));
                }
            }
            return null;
        }
    }
}
