using UnityEngine;
using UnityEngine.UI;
namespace CnControls {

	/// <summary>
	/// Empty graphic, use that to mask a wide area and force events on a parent rect.
	/// </summary>
	public class EmptyGraphic : Graphic {

		/// <summary>
		/// Clearing the mesh draws nothing, but as a Graphic this still catches raycasts across its
		/// whole rect.
		/// </summary>
		protected override void OnPopulateMesh(VertexHelper vh) {
			vh.Clear();
		}
	}
	
}
