using Xunit;

public class PathTests
{
    // The customer takes the shorter way round the ring of six path nodes, either way and across the wrap.
    [Fact]
    public void ShortestWayRoundTheNodes()
    {
        new Game().Load(1);
        Customer customer = Game.Get<Customer>("Customer1");
        customer.sourceIndex = 1;
        Assert.Equal(new[] { 2, 3 }, customer.shortestPathAlgorithm(3));
        // From 1, node 5 is two steps back through 0; the path omits the start and ends on the
        // target.
        Assert.Equal(new[] { 0, 5 }, customer.shortestPathAlgorithm(5));
        customer.sourceIndex = 5;
        Assert.Equal(new[] { 0, 1 }, customer.shortestPathAlgorithm(1));
        Assert.Equal(new[] { 4, 3 }, customer.shortestPathAlgorithm(3));
    }
}
