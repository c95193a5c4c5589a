/*
 * Drives an orthographic camera from touch input: one finger drags it inside fixed bounds, two
 * fingers pinch to change its orthographic size, and the HUD panel is rescaled to match. Update
 * records a drag start on Began unless the touch lands on UI, moves the camera on each Moved
 * frame, and ends the drag on mouse-button release. Dragging past a per-frame threshold or
 * pinching sets UserDataManager.instance.IsDragCamera, which is cleared when a new drag starts.
 * Pinch and SetOrthographicSize both clamp curSize into [sizeMin, sizeMax] before applying it and
 * calling FlushHUD.
 */
using UnityEngine;
using QFramework;

public class CameraCtrl : MonoBehaviour
{
    /// <summary>
    /// 滑动力度
    /// </summary>
    public float speed = -0.0025f;
    /// <summary>
    /// 滑动速度
    /// </summary>
    public float smooth = 50f;
    /// <summary>
    /// The target x must lie in [left, right] and y in (down, up] for that axis to move; each axis
    /// is checked on its own.
    /// </summary>
    public float up = 2f;
    public float down = -1.5f;
    public float left = -2f;
    public float right = 4f;

    private Vector2 p1;
    private Vector2 p2;
    private Vector3 myPos;

    /// <summary>
    /// 开启/关禁移动
    /// </summary>
    public bool IsOpen = true;

    public float sizeMax = 8.5f;
    public float sizeMin = 4f;
    public float sizeSpeed = 0.5f;
    private float curSize = 8.5f;//当前照相机大小
    private float lastDist = 0.0f;
    private float curDist = 0.0f;
    /// <summary>
    /// 0 means the next pinch frame takes the current finger distance as its baseline, so that
    /// frame's delta is zero.
    /// </summary>
    private int t = 0;
    private void Start()
    {
        SetOrthographicSize(6f);
    }
    bool isDrag = false;
    private void Update()
    {
        if (!IsOpen)
        {
            return;
        }

        if (Input.touchCount == 1)//一个手指触摸  
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                //如果点击在了UI上面 不进行操作
                if (UGUITool.IsHitUI())
                {
                    return;
                }

                p1 = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                myPos = transform.localPosition;//赋值
                isDrag = true;
                // Cleared at every touch start, so the flag only reflects the current gesture.
                UserDataManager.instance.IsDragCamera = false;
            }
        }
        if (Input.touchCount == 1)//一个手指触摸  
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (!isDrag)
                    return;

                p2 = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                Vector3 temp = transform.localPosition + speed * new Vector3((p2 - p1).x, (p2 - p1).y, 0);//追加

                if (temp.x >= left && temp.x <= right)
                {
                    // The factor Time.deltaTime * smooth is about 0.83 at 60 fps, so the camera
                    // covers most of the gap each frame; at 1 or more, Lerp lands on the target.
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(temp.x, transform.localPosition.y, transform.localPosition.z), Time.deltaTime * smooth);
                }

                if (temp.y <= up && temp.y > down)
                {
                    transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, temp.y, transform.localPosition.z), Time.deltaTime * smooth);
                }

                // 手指移动大于10 说明拖动了
                if (EasyMath.GetVectorSqrMagnitude(p1,p2) > 100)
                {
                    UserDataManager.instance.IsDragCamera = true;
                }

                p1 = p2;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            isDrag = false;
        }

        if (Input.touchCount > 1)//两个手指触摸  
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)//多点触摸,放大缩小  
            {
                Touch oneTouch = Input.GetTouch(0);
                Touch twoTouch = Input.GetTouch(1);

                // 手指过于靠近屏幕边缘的话 放大和缩小会变大 比如 0 或者 设定的高度
                if (oneTouch.position.y > Screen.height * 0.01f && oneTouch.position.y < Screen.height * 0.99f
                    && twoTouch.position.y > Screen.height * 0.01f && twoTouch.position.y < Screen.height * 0.99f)
                {
                    curDist = Vector2.Distance(oneTouch.position, twoTouch.position); //两点的距离
                    if (t == 0)
                    {
                        lastDist = curDist;
                        t = 1;
                    }
                    var delta = curDist - lastDist;//此次会话周期比上次会话周期移动了多少距离  
                    // Fingers spreading 20 px in a 0.02 s frame with sizeSpeed 0.5 lower curSize
                    // by 0.2, so the view zooms in.
                    curSize -= delta * sizeSpeed * Time.deltaTime;

                    Debug.Log($" curSize <{curSize}>");
                    curSize = Mathf.Clamp(curSize, sizeMin, sizeMax);
                    Camera.main.orthographicSize = curSize;
                    FlushHUD();
                }

                // Also runs when the edge check fails, and then keeps the last distance that was
                // computed.
                lastDist = curDist;
                UserDataManager.instance.IsDragCamera = true;
            }
        }

        if (Input.touchCount == 0)
        {
            // Once every finger lifts, the next pinch starts from a fresh baseline.
            t = 0;
        }
    }

    public void SetOrthographicSize(float size)
    {
        curSize = size;
        curSize = Mathf.Clamp(curSize, sizeMin, sizeMax);
        Camera.main.orthographicSize = curSize;
        FlushHUD();
    }

    private void FlushHUD()
    {
        UIHudPanel panel = UIMgr.GetPanel<UIHudPanel>();
        if (panel != null)
        {
            float sizeDistance = sizeMax - sizeMin;
            // Maps sizeMin to a scale of 1 and sizeMax to 0.5; with the defaults, a size of 6
            // gives 1 - 2*0.5/4.5 ≈ 0.78.
            float scale = 1 - (curSize - sizeMin) * 0.5f / sizeDistance;
            panel.transform.localScale = Vector3.one * scale;
        }
    }
}
