using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour {
    public bool KeepAspectRatio = true;
    public bool ExecuteOnUpdate = true;
	// Use this for initialization
	void Start () {
        Resize(KeepAspectRatio);
    }
	
	/// <summary>
	/// Runs every physics step, so the sprite keeps following the camera size while enabled.
	/// </summary>
	void FixedUpdate () {
        if (ExecuteOnUpdate)
            Resize(KeepAspectRatio);
	}
    void Resize(bool keepAspect = false)
    {
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        transform.localScale = new Vector3(1, 1, 1);

        float width = sr.sprite.bounds.size.x;
        float height = sr.sprite.bounds.size.y;

        // Orthographic size is half the view height in world units.
        float worldScreenHeight = Camera.main.orthographicSize * 2f;
        // Width is height times the screen aspect: size 5 gives height 10, which is about 17.8
        // wide at 1920x1080.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        Vector3 xy = new Vector3(1, 1, 1);

        if (keepAspect)
        {
            Vector2 r = new Vector2(width / height, height / width);

            // Fits the axis that needs the larger stretch so the other axis covers the view too.
            if (worldScreenWidth / width > worldScreenHeight / height)
            {
                xy.x = worldScreenWidth / width;
                xy.y = xy.x * r.y;
            }
            else
            {
                xy.y = worldScreenHeight / height;
                xy.x = xy.y * r.x;
            }
        }
        else
        {
            // Uniform scale fitted to the view width; height may overflow or fall short.
            xy.x = worldScreenWidth / width;
            xy.y = xy.x;
        }
        transform.localScale = xy;
    }
}
