/*
 * Animated floating score label. The three-argument add shows a bonus that rises, then flies to a
 * target point and passes its value to CGame.setScore before destroying itself. remove and the
 * two-argument add show a red negative or a green plus number that rises and fades out before
 * destroying itself. Every animation path ends in Destroy.
 */
using UnityEngine;

    public class CBonusScore : MonoBehaviour
    {

        /// <summary>
        /// Set only by the three-argument add; remove and the two-argument add leave it at its
        /// default of 0.
        /// </summary>
        int _iScore;
        UnityEngine.UI.Text _oTextScore;

        void Awake()
        {
            _oTextScore = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
            ctl_utils.setTextProps(_oTextScore, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        }


        public void add(int iScore, Vector2 pStartPos, Vector2 pFinalPos)
        {

            _iScore = iScore;
            _oTextScore.text = iScore.ToString();

            transform.position = new Vector3(pStartPos.x, pStartPos.y, -5f);
            Vector3 pDestPos = new Vector3(pFinalPos.x, pFinalPos.y, -5f);

            iTween.MoveTo(gameObject, iTween.Hash("y", pStartPos.y + 0.5, "includechildren", true, "time", 0.5f, "easetype", "easeOutCubic"));
            // The upward move runs for 0.5 s and this move waits 0.8 s, so the label pauses
            // briefly before travelling to pDestPos for 1 s.
            iTween.MoveTo(gameObject, iTween.Hash("position", pDestPos, "includechildren", true,  "delay", 0.8, "time", 1f, "easetype", "easeInCubic", "oncompletetarget", gameObject, "oncomplete", "_endBonusScoreAnim"));

        }


        void _endBonusScoreAnim() {
            CGame.s_oGame.setScore(_iScore);
            Destroy(gameObject);
        }




        public void remove(int iRemovedScore, Vector2 pStartPos)
        {

            _oTextScore.text = (-iRemovedScore).ToString();
            _oTextScore.color = new Color(1f, 0f, 0f, 1f);
            _oTextScore.GetComponent<UnityEngine.UI.Outline>().effectColor = new Color(1f, 1f, 0f, 1f);

            transform.position = new Vector3(pStartPos.x, pStartPos.y, -5f);

            iTween.MoveTo(gameObject, iTween.Hash("y", pStartPos.y + 0.3, "includechildren", true, "time", 0.5f, "easetype","easeOutCubic"));
            // After the 0.5 s rise, alpha goes from 1 to 0 over 1 s through _fadeUpdate, and then
            // _unload destroys the object.
            iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "delay", 0.5, "time", 1f, "onupdate", "_fadeUpdate", "oncompletetarget", gameObject, "oncomplete", "_unload" ));
 
        }

        public void add(int iAddedScore, Vector2 pStartPos)
        {

            _oTextScore.text = "+" + iAddedScore.ToString();
            ctl_utils.setTextProps(_oTextScore, "fonts/arialbd", "11E400FF", "FFFFFFFF");

            // Unlike the other paths, this places the label at z 0 instead of -5.
            transform.position = new Vector3(pStartPos.x, pStartPos.y, 0f);

            iTween.MoveTo(gameObject, iTween.Hash("y", pStartPos.y + 0.3, "includechildren", true, "time", 0.5f, "easetype","easeOutCubic"));
            iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "delay", 0.5, "time", 1f, "onupdate", "_fadeUpdate", "oncompletetarget", gameObject, "oncomplete", "_unload" ));

        }


        /// <summary>
        /// Applies the tweened alpha to both the text and its Outline effect while keeping their
        /// RGB values.
        /// </summary>
        void _fadeUpdate(float iValue)
        {
            _oTextScore.color = new Color(_oTextScore.color.r, _oTextScore.color.g, _oTextScore.color.b, iValue);
            _oTextScore.GetComponent<UnityEngine.UI.Outline>().effectColor = new Color(_oTextScore.GetComponent<UnityEngine.UI.Outline>().effectColor.r, _oTextScore.GetComponent<UnityEngine.UI.Outline>().effectColor.g, _oTextScore.GetComponent<UnityEngine.UI.Outline>().effectColor.b, iValue);
        }

        void _unload()
        {
            Destroy(gameObject);
        }

        public int getScore()
        {
            return _iScore;
        }



    }
