/*
 * Checks the Gamelogic.Grids geometry and A* search apart from any scene. One test converts
 * FlatHexMap positions to world space and back, and the other finds a path round a wall and fails
 * to reach a sealed cell.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using Xunit;

public class GridTests
{
    [Fact]
    public void FlatHexMapPlacesColumnsAndFindsCellsBack()
    {
        // With a cell size of (2, 1), one column across lands at (1.5, 0.5), which is 0.75 of the
        // width and 0.5 of the height. The loops then check that RawWorldToGrid inverts
        // GridToWorld on a 7×7 block of points around the origin.
        var map = new FlatHexMap(new Vector2(2, 1));
        var oneAcross = map.GridToWorld(new FlatHexPoint(1, 0));
        Assert.Equal(1.5f, oneAcross.x, 4);
        Assert.Equal(0.5f, oneAcross.y, 4);
        for (int x = -3; x <= 3; x++)
            for (int y = -3; y <= 3; y++)
                Assert.Equal(new FlatHexPoint(x, y), map.RawWorldToGrid(map.GridToWorld(new FlatHexPoint(x, y))));
    }

    [Fact]
    public void AStarGoesRoundAWallAndFindsNoWayIntoAWalledCell()
    {
        var grid = PointyHexGrid<string>.Rectangle(9, 9);
        foreach (var p in grid.Points.ToList()) grid[p] = "open";
        // A wall across the middle column, open only at the top row.
        for (int y = 0; y < 8; y++) grid[new PointyHexPoint(4 - y / 2, y)] = "wall";
        var start = new PointyHexPoint(1, 0);
        var goal = new PointyHexPoint(7, 0);
        // The walkability test accepts only "open" cells, so walls stay off the path. AStar
        // returns null when no path exists, which the last assert relies on.
        var path = Algorithms.AStar(grid, start, goal, Algorithms.Heuristics.Distance, c => c == "open", Algorithms.Heuristics.Distance).ToList();
        Assert.Equal(start, path.First());
        Assert.Equal(goal, path.Last());
        Assert.All(path, p => Assert.Equal("open", grid[p]));
        // Each consecutive pair of points must be exactly one hex apart, so the path has no jumps.
        Assert.All(path.Zip(path.Skip(1)), step => Assert.Equal(1, step.First.DistanceFrom(step.Second)));
        // Round the wall's open top row: 17 steps, the fewest there are.
        Assert.Contains(path, p => p.Y == 8);
        Assert.Equal(18, path.Count);

        var walledIn = new PointyHexPoint(2, 4);
        foreach (var n in grid.GetNeighbors(walledIn)) grid[n] = "wall";
        Assert.Null(Algorithms.AStar(grid, start, walledIn, Algorithms.Heuristics.Distance, c => c == "open", Algorithms.Heuristics.Distance));
    }
}
