// Unity engine stand-in: the UI graphics, controls and the mesh they draw (VertexHelper, UIVertex).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
		public Vector2 uv0;
	}

	// The mesh of one graphic: shared vertices and the triangles (three indices each) over them.
	public class VertexHelper : IDisposable
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public int currentVertCount { get { return m_Verts.Count; } }

		public void Clear()
		{
			m_Verts.Clear();
			m_Indices.Clear();
		}

		public void Dispose()
		{
			Clear();
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0 });
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		public void PopulateUIVertex(ref UIVertex vertex, int i)
		{
			vertex = m_Verts[i];
		}

		public void SetUIVertex(UIVertex vertex, int i)
		{
			m_Verts[i] = vertex;
		}

		// The triangles unrolled: one vertex per index.
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices)
				stream.Add(m_Verts[i]);
		}
	}

	public abstract class Graphic : Behaviour
	{
		Color m_Color = Color.white;
		VertexHelper m_Mesh;
		bool m_Dirty = true;

		public bool raycastTarget = true;
		// Stand-in: the graphic's rectangle around its transform's position (a RectTransform's rect).
		public Rect rect = new Rect(-50, -50, 100, 100);

		public virtual Color color
		{
			get { return m_Color; }
			set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } }
		}

		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}

		public virtual void SetVerticesDirty()
		{
			m_Dirty = true;
		}

		public virtual void SetAllDirty()
		{
			SetVerticesDirty();
		}

		// The plain rectangle in the graphic's colour.
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			Color32 c = color;
			float x0 = rect.x, y0 = rect.y, x1 = rect.x + rect.width, y1 = rect.y + rect.height;
			vh.AddVert(new Vector3(x0, y0, 0), c, new Vector2(0, 0));
			vh.AddVert(new Vector3(x0, y1, 0), c, new Vector2(0, 1));
			vh.AddVert(new Vector3(x1, y1, 0), c, new Vector2(1, 1));
			vh.AddVert(new Vector3(x1, y0, 0), c, new Vector2(1, 0));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		// Stand-in: draws the graphic as the engine does when it rebuilds it: its own mesh, then every
		// active mesh effect on its object in turn; keeps the result (mesh) and returns it.
		public VertexHelper Redraw()
		{
			var vh = new VertexHelper();
			OnPopulateMesh(vh);
			foreach (BaseMeshEffect effect in gameObject.GetComponents<BaseMeshEffect>())
				if (effect.IsActive())
					effect.ModifyMesh(vh);
			m_Mesh = vh;
			m_Dirty = false;
			return vh;
		}

		// Stand-in: the mesh last drawn, drawn anew first when never drawn or marked dirty since.
		public VertexHelper mesh
		{
			get { return m_Mesh == null || m_Dirty ? Redraw() : m_Mesh; }
		}

		// Stand-in: whether a touch at this screen point lands on the graphic (shown, enabled,
		// a raycast target, inside its rect placed at its transform's position).
		public bool HitTest(Vector2 screenPoint)
		{
			if (!IsActive() || !raycastTarget)
				return false;
			Vector3 p = transform.position;
			float x = screenPoint.x - p.x, y = screenPoint.y - p.y;
			return x >= rect.x && x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		string m_Text = "";

		public virtual string text
		{
			get { return m_Text; }
			set { string v = value ?? ""; if (m_Text != v) { m_Text = v; SetVerticesDirty(); } }
		}
	}

	public class Image : MaskableGraphic
	{
		Sprite m_Sprite;
		float m_FillAmount = 1f;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } }
		}

		// Kept within 0..1.
		public float fillAmount
		{
			get { return m_FillAmount; }
			set
			{
				float v = value < 0f ? 0f : value > 1f ? 1f : value;
				if (m_FillAmount != v) { m_FillAmount = v; SetVerticesDirty(); }
			}
		}
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();

		// A copy made by Instantiate gets its own event, with the template's listeners.
		internal override void OnEngineClone() { onClick = onClick.Copy<ButtonClickedEvent>(); }
	}

	public class Scrollbar : Selectable
	{
		float m_Value;

		// Kept within 0..1.
		public float value
		{
			get { return m_Value; }
			set { m_Value = value < 0f ? 0f : value > 1f ? 1f : value; }
		}
	}

	public abstract class BaseMeshEffect : Behaviour
	{
		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}
}
