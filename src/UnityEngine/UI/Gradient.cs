/*
 * A UI mesh effect that recolors a Graphic's vertices with a two-color gradient. ModifyMesh finds
 * the lowest and highest vertex along y (Vertical) or x (Horizontal). It maps each vertex's
 * position to 0–1 across that span and subtracts Offset. It then lerps from EndColor at the
 * minimum to StartColor at the maximum.
 */
using System;
using System.Collections.Generic;
namespace UnityEngine.UI 
{
	[AddComponentMenu("UI/Effects/Gradient")]
	public class Gradient : BaseMeshEffect  {
  		[SerializeField] private Color32 StartColor    = Color.white;
  		[SerializeField] private Color32 EndColor      = Color.black;
  		[SerializeField] public  Type    GradientType  = Type.Vertical;
		[SerializeField] [Range (-1.5f,1.5f)] public float Offset ;
  		public enum Type {
    		Vertical,
    		Horizontal
  		}

		public override void ModifyMesh (VertexHelper helper) {
			if (!IsActive () || helper.currentVertCount == 0) {
			  	return;
			} 
			var vertices = new List<UIVertex> () ;
			helper.GetUIVertexStream (vertices);
			
			var count = vertices.Count;
			switch (GradientType) {
				case Type.Vertical : 
				{
					float min = vertices[0].position.y;
				  	float max = vertices[0].position.y;
				  	float top = 0;
					// Both bounds start at vertex 0, so the scan skips it.
					for (int i = (count - 1); i >= 1; --i) {
					  	top = vertices [i].position.y;
					  	if (top > max)		max = top;
					  	else if (top < min)	min = top;
					}
					
					float invert = 1f / (max - min);			  
					var v = new UIVertex ();
					for (int i = 0; i < helper.currentVertCount; ++i) {
					  	helper.PopulateUIVertex (ref v, i);
					  	// Example: with min 0, max 100 and Offset 0.2, a vertex at y 50 gives t =
					  	// 0.3, which is 30% of the way from EndColor toward StartColor;
					  	// Color32.Lerp clamps t to 0–1.
					  	v.color = Color32.Lerp (EndColor, StartColor, (v.position.y - min) * invert - Offset);
					  	helper.SetUIVertex (v, i);
					} 
					break ;
				}

				case Type.Horizontal :
				{
					float min = vertices[0].position.x;
				  	float max = vertices[0].position.x;
					float left = 0 ;
				
					for (int i = (count - 1); i >= 1; --i) {
					  	left = vertices [i].position.x;
					  	if (left > max) max = left;
					  	else if (left < min) min = left;
					}
					
					float invert = 1f / (max - min);			  
					var v = new UIVertex ();
					for (int i = 0; i < helper.currentVertCount; ++i) {
					  	helper.PopulateUIVertex (ref v, i);
					  	// Same mapping as the vertical case, measured along x.
					  	v.color = Color32.Lerp (EndColor, StartColor, (v.position.x - min) * invert - Offset);
					  	helper.SetUIVertex (v, i);
					} 
					break ;
				}

				default : break ;
				
			}

		}

	}
}
