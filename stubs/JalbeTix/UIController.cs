// Stand-in for the JalbeTix UIController library that the two JalbeTix examples extend.
using UnityEngine;

namespace JalbeTix
{
    public class UIController : MonoBehaviour
    {
        public virtual void Show() => gameObject.SetActive(true);
        public virtual void Hide() => gameObject.SetActive(false);
    }
}
