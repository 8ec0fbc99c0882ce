/*
 * Drives one memory card's animations and click handling. init picks the face sprite from CGame's
 * value for the card type, slides the card in from the side to its grid spot, shows the face for a
 * second and then flips it to its back. Every flip squeezes the x scale to 0.1, swaps the sprite
 * and restores the scale. _bSuspendUpdates stays true for the whole animation, so clicks are
 * ignored until the finishing callback clears it. A folded, idle card reports clicks to
 * CGame.cardClicked, and eliminateCard fades the card out and destroys it.
 */
using UnityEngine;

namespace Memory
{
    public class CCard : MonoBehaviour
    {

        /// <summary>
        /// Blocks clicks while true; each flip or elimination sets it, and the matching completion
        /// callback clears it.
        /// </summary>
        bool _bSuspendUpdates;
        bool _bFolded;
        string _szLabel;
        int _iType;
        float _iX;
        float _iY;
        float _fScaleFactor;
        Transform _oSprite;
        Sprite _oBack;
        Sprite _oLabel;



        void Start()
        {

            _bFolded = true;
            _bSuspendUpdates = true;

        }


        public void init(float iX, float iY, int iType, float fScalingFactor, Transform oContainer)
        {

            _iX = iX;
            _iY = iY;

            _iType = iType;

            _oSprite = transform;

            _szLabel = CGame.s_oGame.getCardValue(iType);

            _oBack = Resources.Load("sprites/tiles/back", typeof(Sprite)) as Sprite;
            _oLabel = Resources.Load("sprites/tiles/" + _szLabel, typeof(Sprite)) as Sprite;

            _oSprite.GetComponent<SpriteRenderer>().sprite = _oLabel;


            // Cards start off to one side and slide in. Example: _iX 2 starts at -6 and _iX 5
            // starts at 13, and both then tween to (_iX, _iY).
            if (_iX < 4)
                _oSprite.localPosition = new Vector3(_iX - 8, _iY, 0f);
            else
                _oSprite.localPosition = new Vector3(8 + _iX, _iY, 0f);


            _fScaleFactor = fScalingFactor;
            _oSprite.localScale = new Vector3(_fScaleFactor, _fScaleFactor, 1f);


            CGame.s_oGame.suspendUpdates();

            transform.SetParent(oContainer, false);
            iTween.MoveTo(_oSprite.gameObject, iTween.Hash("position", new Vector3(_iX, _iY, 0f), "time", 0.5f, "islocal", true, "easetype", "easeInCubic", "oncomplete", "_cardArrived"));

        }

        void _cardArrived()
        {
            // After a 1 s pause on the face, the card squeezes and _cardToHide turns it to its
            // back.
            iTween.ScaleTo(_oSprite.gameObject, iTween.Hash("x", 0.1, "delay", 1, "time", 0.1f, "islocal", true, "easetype", "easeOutCubic", "oncomplete", "_cardToHide"));
        }


        void clicked()
        {

            // Only an idle, face-down card reports the click.
            if (!_bSuspendUpdates && _bFolded)
            {
                CGame.s_oGame.cardClicked(this);
                clickListener();
            }
        }



       

        public void showCardFirstTime()
        {
        }


        public void flipCard()
        {
            _bSuspendUpdates = true;

            // Both branches squeeze the same way; only the callback differs, and it chooses which
            // sprite is put on when the card widens again.
            if (_bFolded)
                iTween.ScaleTo(_oSprite.gameObject, iTween.Hash("x", 0.1, "time", 0.1f, "islocal", true, "easetype", "easeInCubic", "oncomplete", "_cardToShow"));
            else
                iTween.ScaleTo(_oSprite.gameObject, iTween.Hash("x", 0.1, "time", 0.1f, "islocal", true, "easetype", "easeInCubic", "oncomplete", "_cardToHide"));

        }



        void _cardToShow()
        {
            _oSprite.GetComponent<SpriteRenderer>().sprite = _oLabel;
            iTween.ScaleTo(_oSprite.gameObject, iTween.Hash("x", _fScaleFactor, "time", 0.1f, "islocal", true, "easetype", "easeOutCubic", "oncomplete", "_onShowCard"));
        }

        void _onShowCard()
        {

            _bSuspendUpdates = false;
            _bFolded = false;
            CGame.s_oGame.addFlippedCard();
            clickListener();

        }





        void _cardToHide()
        {
            _oSprite.GetComponent<SpriteRenderer>().sprite = _oBack;
            iTween.ScaleTo(_oSprite.gameObject, iTween.Hash("x", _fScaleFactor, "time", 0.1f, "islocal", true, "easetype", "easeInCubic", "oncomplete", "_onHideCard"));
        }

        void _onHideCard()
        {

            _bSuspendUpdates = false;

            CGame.s_oGame.restartUpdates();

            _bFolded = true;

            clickListener();

        }







        public void clickListener()
        {

        }


        public bool isFolded()
        {

            return _bFolded;
        }


        public int getType()
        {
            return _iType;
        }


        public void eliminateCard()
        {

            _bSuspendUpdates = true;
            CGame.s_oGame.restartUpdates();

            // Fades alpha from 1 to 0 over 0.5 s through _changeColor; _onCardEliminated then
            // destroys the card.
            iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 0.5f, "onUpdate", "_changeColor", "oncomplete", "_onCardEliminated"));

        }


        void _changeColor(float i)
        {

            GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, i);

        }

        void _onCardEliminated()
        {

            _bSuspendUpdates = false;

            CGame.s_oGame.restartUpdates();

            Destroy(gameObject);
        }


        public Vector2 getPos()
        {
            // Returns the local position, which is the (_iX, _iY) grid spot once the slide-in from
            // init has finished.
            return (Vector2)_oSprite.localPosition;
        }

        void OnMouseOver()
        {
            if (Input.GetMouseButtonDown(0))
            {
                clicked();
            }
        }

    }


}
