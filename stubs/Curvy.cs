// Stand-in for Curvy's spline controller, an engine asset: only the speed the triggers set.
using UnityEngine;

namespace FluffyUnderware.Curvy.Controllers
{
	public class SplineController : MonoBehaviour { public float Speed; }
}
