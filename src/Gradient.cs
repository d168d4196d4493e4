using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect
{
	public Color32 topColor = Color.white;
	public Color32 bottomColor = Color.black;

	public override void ModifyMesh(VertexHelper vh)
	{
		if (!IsActive())
			return;

		// An empty mesh is skipped, so vertex 0 always exists below.
		int count = vh.currentVertCount;
		if (count == 0)
			return;

		List<UIVertex> uiVertices = new List<UIVertex>();

		for (int i = 0; i < count; i++)
		{
			UIVertex uiVertex;
			uiVertex = new UIVertex();
			vh.PopulateUIVertex(ref uiVertex, i);
			uiVertices.Add (uiVertex);
		}

		float topY = uiVertices [0].position.y;
		float bottomY = uiVertices [0].position.y;

		// Finds the highest and lowest y. The else-if is fine because both bounds start at the
		// first vertex.
		for (int i = 1; i < count; i++)
		{
			float y = uiVertices[i].position.y;
			if (y > topY)
			{
				topY = y;
			}
			else if (y < bottomY)
			{
				bottomY = y;
			}
		}

		float uiElementHeight = topY - bottomY;
		if (uiElementHeight == 0)
			uiElementHeight = 1;
		for (int i = 0; i < count; i++)
		{
			UIVertex uiVertex;
			uiVertex = uiVertices[i];
			// The ratio goes from 0 at the bottom to 1 at the top. For example, y 5 between 0 and
			// 10 gives the middle colour. A flat mesh divides by 1 and takes the bottom colour.
			var color32 = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - bottomY) / uiElementHeight); 
			uiVertex.color = color32; 
			vh.SetUIVertex(uiVertex, i);
		}
	}
}
