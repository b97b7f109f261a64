namespace Flatland
{
    /// <summary>
    /// The prime each side of a brick multiplies into its adjacency when that side touches a brick
    /// or the edge of the grid, so the product tells exactly which sides touch.
    /// </summary>
    enum Adjacency
    {
        above = 2,
        left = 3,
        right = 5,
        below = 7
    }
}
