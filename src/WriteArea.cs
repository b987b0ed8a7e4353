/*
 * Pairs a memory position with a byte size; holds no logic.
 */
namespace GARDAREL
{
    class WriteArea
    {
        internal int Position { get; set; }
        internal int Size { get; set; }
    }
}
