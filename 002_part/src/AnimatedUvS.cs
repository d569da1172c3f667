/*
 * Scrolls a material's texture by accumulating a UV offset and applying it each frame.
 */
using UnityEngine;

public class AnimatedUVs : MonoBehaviour {
	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 0.0001f, 0.0f );
	public string textureName = "_MainTex";
	
	Color colr;
	
	Vector2 uvOffset = Vector2.zero;
	
	void LateUpdate() 
	{    
		// The offset grows even while the renderer is disabled.
		uvOffset += ( 0.1f * uvAnimationRate ) * Time.deltaTime;
		if( GetComponent<Renderer>().enabled )
		{
			GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
	}
}
