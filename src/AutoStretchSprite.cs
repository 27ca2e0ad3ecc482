/*
 * Scales this object's sprite to fill the main orthographic camera's view, either stretched on
 * each axis or uniformly. It runs once at start and again every frame while ExecuteOnUpdate is
 * set, so it follows changes in screen size.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour {
    public bool KeepAspectRatio = true;
    public bool ExecuteOnUpdate = true;
	// Use this for initialization
	void Start () {
        Resize(KeepAspectRatio);
    }
	
	// Update is called once per frame
	void Update () {
        if (ExecuteOnUpdate)
            Resize(KeepAspectRatio);
	}
    void Resize(bool keepAspect = false)
    {
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        transform.localScale = new Vector3(1, 1, 1);

        float width = sr.sprite.bounds.size.x;
        float height = sr.sprite.bounds.size.y;

        float worldScreenHeight = Camera.main.orthographicSize * 2f;
        // View width comes from the view height and the screen aspect: orthographicSize 5 on a
        // 1920x1080 screen gives a view of 10 by about 17.78 world units.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        Vector3 xy = new Vector3(1, 1, 1);

        if (keepAspect)
        {
            // The larger ratio wins, so the sprite covers the whole view and runs past it on the
            // other axis.
            if (worldScreenWidth / width > worldScreenHeight / height)
            {
                xy.x = worldScreenWidth / width;
                xy.y = xy.x;
            }
            else
            {
                xy.y = worldScreenHeight / height;
                xy.x = xy.y;
            }
        }
        else
        {
            // Stretched to the view's width and height.
            xy.x = worldScreenWidth / width;
            xy.y = worldScreenHeight / height;
        }
        transform.localScale = xy;
    }
}
