/*
 * Lets the player zoom and drag the board with touch input. Update picks the gesture by touch
 * count each frame: two touches pinch-zoom the board's x and y scale, one touch pans its position,
 * and lifting all fingers clears the pinch flag. That flag is set by _pinch and read by _pan, so a
 * pinch cannot turn into a pan when one finger lifts before the other.
 */
using UnityEngine;

    public class CBoardController : MonoBehaviour
    {

        /// <summary>
        /// True from the first pinch frame until no touches remain; while it is true, single-touch
        /// panning is ignored.
        /// </summary>
        private bool _bPinchActive;
        /// <summary>
        /// Total world-space distance a single drag must travel before the board starts to follow
        /// it, so small taps do not move the board.
        /// </summary>
        private float _iPanActivationTolerance = 0.6f;
        private float _iPanActivationAccumulator;
        private float _iZoomSpeed = 0.005f;
        float _iMaxZoom = 1.75f;
        private Vector3 _pStartPos;




        void _pinch()
        {
            CInterface.s_oInterface.showPanBut(true);
            _bPinchActive = true;
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.  
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
            // A positive difference means the fingers moved closer, which shrinks the scale.
            // Example: a distance of 200 last frame and 250 now gives -50, so the scale grows by
            // 50 * 0.005 = 0.25.
            float iZoom = gameObject.transform.localScale.x - deltaMagnitudeDiff * _iZoomSpeed;
            Debug.Log(iZoom);



            // Clamps the scale to the range from CGame's start board scale up to _iMaxZoom.
            if (iZoom < CGame.s_oGame.getStartBoardScale())
                iZoom = CGame.s_oGame.getStartBoardScale();

            if (iZoom > _iMaxZoom)
                iZoom = _iMaxZoom;

            gameObject.transform.localScale = new Vector3(iZoom, iZoom, gameObject.transform.localScale.z);
        }

        void _pan()
        {

            if (_bPinchActive)
                return;

            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                _pStartPos = Camera.main.ScreenToWorldPoint(touch.position);
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                Vector3 pEndPos = Camera.main.ScreenToWorldPoint(touch.position);
                Vector3 pDeltaPos = pEndPos - _pStartPos;
                // _pStartPos is reset on every Moved frame, so pDeltaPos is a per-frame step and
                // the accumulator sums the drag length; it is cleared only on Ended.
                _iPanActivationAccumulator += pDeltaPos.magnitude;
                if (_iPanActivationAccumulator > _iPanActivationTolerance)
                {
                    CInterface.s_oInterface.showPanBut(true);
                    float iPosX = gameObject.transform.position.x + pDeltaPos.x;
                    float iPosY = gameObject.transform.position.y + pDeltaPos.y;
                    gameObject.transform.position = new Vector3(iPosX, iPosY, gameObject.transform.position.z);
                }
                _pStartPos = Camera.main.ScreenToWorldPoint(touch.position);
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                _iPanActivationAccumulator = 0f;
            }
        }


        void Update()
        {
            // If there are two touches on the device...
            if (Input.touchCount == 2)
                _pinch();
            else if (Input.touchCount == 1)
                _pan();
            else if (Input.touchCount == 0)
                _bPinchActive = false;
        }




    }
