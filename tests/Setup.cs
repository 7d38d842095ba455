using Xunit;

// The engine stand-in keeps one scene and one clock, as the player does: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
