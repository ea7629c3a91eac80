// Stand-in for the DOTween package: nothing of it is called; one internal type makes the namespace
// visible to `using DG.Tweening;`.
namespace DG.Tweening
{
    internal class Unused
    {
    }
}
