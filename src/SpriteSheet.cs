using UnityEngine;
 
[AddComponentMenu("NGUI/UI/Sprite Sheet")]
public class SpriteSheet : MonoBehaviour
{
    /// <summary>
    /// Both tile counts must be at least 1; zero makes the modulo in Update throw.
    /// </summary>
    public int _uvTieX = 1;         // tiles in row
    public int _uvTieY = 1;         // tiles in col
    public int _fps = 10;           // fps of animation
    
    private int _lastIndex = -1;    // current tile index
    private Vector2 _size;          // size of tile
    private Renderer _myRenderer;   // renderer for update material
   
    // Use this for initialization
    void Start()
    {
        // calculate tile size
        _size = new Vector2(1.0f / _uvTieX, 1.0f / _uvTieY);

        // get renderer
        _myRenderer = renderer;
        // Without a renderer the script disables itself, so Update never runs.
        if (_myRenderer == null)
        {
            enabled = false;
            return;
        }    
    }
   
    // Update is called once per frame
    void Update()
    {  
        // The frame index wraps over all tiles: with 4x2 tiles at 10 fps, 1.25 s gives 12 % 8,
        // which is 4.
        int tmpIndex = (int)(Time.timeSinceLevelLoad * _fps) % (_uvTieX * _uvTieY);
        // correct
        if (tmpIndex != _lastIndex)
        {
            // split into horizontal and vertical index
            int uIndex = tmpIndex % _uvTieX;
            // Index 4 with 4 columns gives column 0 and row 1.
            int vIndex = tmpIndex / _uvTieX;

            // build offset
            // v coordinate is the bottom of the image in opengl so we need to invert.
            Vector2 offset = new Vector2(uIndex * _size.x, 1.0f - _size.y - vIndex * _size.y);
            // Row 0 sits at the top: with 2 rows, row 1 gets v = 1 - 0.5 - 0.5, which is 0. The
            // shared material changes, so all its users show this frame.
            _myRenderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
            // Only a changed frame touches the material; _lastIndex starts at -1, so the first
            // frame is always set.
            _lastIndex = tmpIndex; 
        }
    }
}
