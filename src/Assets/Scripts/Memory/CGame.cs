/*
 * Runs a memory card game: twelve random tile values are dealt as pairs of cards on a 4×6 grid,
 * and two cards at a time are turned to find pairs. A counter of suspensions gates clicks:
 * cardClicked turns cards and suspends, cards call addFlippedCard once turned, and restartUpdates
 * lowers the count until clicks are allowed again. Each found pair scores 10, and the game ends
 * once no pair is left, sending the score to the leaderboard and showing it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace Memory
{
    public class CGame : MonoBehaviour
    {
        private const int ON_MOUSE_UP = 1;
        private const int NUM_ROWS = 4;
        private const int NUM_COLS = 6;
        private const float CARD_WIDTH = 1.6f;
        private const float CARD_HEIGHT = 2f;
        private const float CARD_SCALE = 1.4f;
        private const int SCORE_PER_PAIR = 10;

        public static CGame s_oGame = null;

        private static readonly string[] CARD_VALUES = {"circle1","circle2","circle3","circle4","circle5","circle6","circle7","circle8","circle9",
            "bamboo1","bamboo2","bamboo3","bamboo4","bamboo5","bamboo6","bamboo7","bamboo8","bamboo9",
            "characters1","characters2","characters3","characters4","characters5","characters6","characters7","characters8","characters9",
            "wind1","wind2","wind3","wind4",
            "dragon1","dragon2","dragon3"};

        private bool _bSuspendUpdates;
        private int _iSuspendCount;
        private int _iFlippedCards;
        private int _iPairsLeft;
        private int _iScore;

        private CCard _oFirstCard;
        private CCard _oSecondCard;

        private Transform _oExitBut;
        private Text _oTextScore;
        private Text _oTextFinalScore;

        void Start()
        {
            s_oGame = gameObject.GetComponent<CGame>();

            _bSuspendUpdates = false;
            _iSuspendCount = 0;
            _iFlippedCards = 0;
            _iScore = 0;

            _oExitBut = transform.Find("but_exit");
            _oExitBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onExit);
            screen_manager.anchorElement(_oExitBut, TextAnchor.UpperRight);

            _oTextScore = transform.Find("Score").Find("Text").GetComponent<Text>();
            _oTextScore.text = "0";
            ctl_utils.setTextProps(_oTextScore, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
            screen_manager.anchorElement(_oTextScore.transform.parent, TextAnchor.UpperLeft);

            _oTextFinalScore = transform.Find("text_final_score").Find("Text").GetComponent<Text>();
            ctl_utils.setTextProps(_oTextFinalScore, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
            _oTextFinalScore.transform.parent.gameObject.SetActive(false);

            _initCards();
        }

        // Deals NUM_ROWS*NUM_COLS/2 random tile values, two cards each, in random places of the grid.
        private void _initCards()
        {
            List<int> aValues = new List<int>();
            for (int i = 0; i < CARD_VALUES.Length; i++)
            {
                aValues.Add(i);
            }

            // 4 × 6 = 24 cards make 12 pairs.
            _iPairsLeft = NUM_ROWS * NUM_COLS / 2;
            List<int> aTypes = new List<int>();
            for (int i = 0; i < _iPairsLeft; i++)
            {
                // Draws 12 distinct values out of the 34 without replacement, adding each twice,
                // so every value appears on exactly two cards.
                int index = (int)Math.Floor(UnityEngine.Random.Range(0f, 1f) * aValues.Count);
                aTypes.Add(aValues[index]);
                aTypes.Add(aValues[index]);
                aValues.RemoveAt(index);
            }

            Transform oContainer = transform.Find("Cards");
            // Centres the grid: with 6 columns 1.6 apart and 4 rows 2 apart, the container moves
            // by (-4, -3).
            oContainer.localPosition = new Vector3(-CARD_WIDTH * (NUM_COLS - 1) / 2, -CARD_HEIGHT * (NUM_ROWS - 1) / 2, 0f);
            for (int i = 0; i < NUM_ROWS * NUM_COLS; i++)
            {
                // Each card takes a random entry of the remaining 24 values, which is then
                // removed, so the pairs land in random places.
                int index = (int)Math.Floor(UnityEngine.Random.Range(0f, 1f) * aTypes.Count);

                GameObject go = Instantiate(Resources.Load("prefab/Card")) as GameObject;
                go.transform.name = "card_" + i;
                // Card i goes to column i % 6 and row i / 6: card 13 is at column 1, row 2, that
                // is (1.6, 4).
                go.GetComponent<CCard>().init((i % NUM_COLS) * CARD_WIDTH, (i / NUM_COLS) * CARD_HEIGHT, aTypes[index], CARD_SCALE, oContainer);

                aTypes.RemoveAt(index);
            }
        }

        public string getCardValue(int iType)
        {
            return CARD_VALUES[iType];
        }

        // Every card that starts turning suspends the updates and restarts them when it is done:
        // the game waits until none is left.
        public void suspendUpdates()
        {
            _iSuspendCount++;
            _bSuspendUpdates = true;
        }

        public void restartUpdates()
        {
            _iSuspendCount--;
            // Clicks stay refused while any suspension is still open.
            _bSuspendUpdates = _iSuspendCount > 0;
        }

        public void cardClicked(CCard oCard)
        {
            // Clicks are ignored while any card is still turning or fading.
            if (_bSuspendUpdates)
            {
                return;
            }

            CSoundManager.s_aSounds["card_flip"].Play();
            oCard.flipCard();

            if (_oFirstCard == null)
            {
                _oFirstCard = oCard;
            }
            else
            {
                // Two cards are turning: no click counts until both are turned back or gone.
                _oSecondCard = oCard;
                suspendUpdates();
                suspendUpdates();
            }
        }

        public void addFlippedCard()
        {
            // Counts cards reported as turned; the comparison waits for the second one.
            _iFlippedCards++;
            if (_iFlippedCards < 2)
            {
                return;
            }

            // Cards match on their index into CARD_VALUES.
            if (_oFirstCard.getType() == _oSecondCard.getType())
            {
                // A card restarts the updates when its fade starts and again when it ends.
                suspendUpdates();
                _oFirstCard.eliminateCard();
                suspendUpdates();
                _oSecondCard.eliminateCard();

                _iPairsLeft--;
                _iScore += SCORE_PER_PAIR;
                _oTextScore.text = _iScore.ToString();
            }
            else
            {
                CSoundManager.s_aSounds["card_flip"].Play();
                // A mismatched pair is turned back face down, with the flip sound played once for
                // both.
                _oFirstCard.flipCard();
                _oSecondCard.flipCard();
            }

            _oFirstCard = null;
            _oSecondCard = null;
            _iFlippedCards = 0;

            // Checked after the pair is cleared, so the game ends on the last match while its
            // cards fade.
            if (_iPairsLeft == 0)
            {
                _gameOver();
            }
        }

        private void _gameOver()
        {
            CSoundManager.s_aSounds["game_over"].Play();

            // The final score goes to the leaderboard before it is shown on screen.
            CLeaderboardManager.s_oLeaderboardManager.sendMemoryScore(_iScore);

            _oTextFinalScore.text = CLang.TEXT_FINAL_SCORE + ": " + _iScore;
            _oTextFinalScore.transform.parent.gameObject.SetActive(true);
        }

        private void _onExit(object[] aParam)
        {
            CMain.s_oMain.gotoMenu();
        }
    }
}
