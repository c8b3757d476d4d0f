/*
 * Puts every part of the game back into its starting state for a new round, through one method on
 * the partial Version_3 class that works only by writing shared fields and pooled objects. It
 * first turns off the live objects in each pool and clears the per-enemy and per-effect fields. It
 * then sets the level pace, spawn offset and memory-mode counters from the chosen difficulty and
 * style. Next it zeroes the scores, per-player statistics, vibration and effect slots, and gives
 * the bonus and malus timers new random delays. Finally it resets the four player bars, places
 * them across the playfield by player count, and clears resetGame last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Game
    {
        #region Méthodes
            #region Reset Game
        /// <summary>
        /// Takes no input and returns nothing; every effect lands in fields of the game class and
        /// in the objects of the pools it walks.
        /// </summary>
        public void UpdateResetGame()
        {
            // Live starfont objects are marked dead and also moved to (-50, -50), which is above
            // and to the left of the screen origin.
            foreach (GameObject starfont in multiStarfont)
            {
                if (starfont.alive == true)
                {
                    starfont.position = new Vector2(-50, -50);
                    starfont.alive = false;
                }
            }
            // Every enemy is reset, alive or not: full opacity, unit scale, no malus, NbMemoire of
            // -1 and memoire cleared, so a pooled enemy brought back later does not keep state
            // from the last round.
            foreach (GameObject enemis in multienemi)
            {
                if (enemis.alive == true)
                {
                    enemis.alive = false;
                }
                enemis.Alpha = 1;
                enemis.malus = false;
                enemis.scale = new Vector2(1.0f);
                enemis.NbMemoire = -1;
                enemis.memoire = false;
            }
            // For explosions, waves, cannonballs and bonuses only the alive flag is cleared, and
            // positions and other fields keep their last values.
            foreach (GameObject explosion in multiexplo)
            {
                if (explosion.alive == true)
                {
                    explosion.alive = false;
                }
            }
            foreach (GameObject wave in multiOndes)
            {
                if (wave.alive == true)
                {
                    wave.alive = false;
                }
            }
            foreach (GameObject boulet in multiBoulet)
            {
                if (boulet.alive == true)
                {
                    boulet.alive = false;
                }
            }
            foreach (GameObject bonus in multiBonus)
            {
                if (bonus.alive == true)
                {
                    bonus.alive = false;
                }
            }
            // Every effect is reset without checking alive: crea is turned off and type goes back
            // to 0.
            foreach (GameObject effect in multieffect)
            {
                effect.crea = false;
                effect.type = 0;
                effect.alive = false;
            }
            // Only active players get their cannon colour rebuilt from their option channels, each
            // divided by 255, and inactive cannons keep their previous colour.
            if (activePlayer1)
            {
                CanonP1.couleur = new Color( P1OptionRed / 255, P1OptionGreen / 255, P1OptionBlue / 255);
            }
            if (activePlayer2)
            {
                CanonP2.couleur = new Color(P2OptionRed / 255, P2OptionGreen / 255, P2OptionBlue / 255);
            }
            if (activePlayer3)
            {
                CanonP3.couleur = new Color(P3OptionRed / 255, P3OptionGreen / 255, P3OptionBlue / 255);
            }
            if (activePlayer4)
            {
                CanonP4.couleur = new Color(P4OptionRed / 255, P4OptionGreen / 255, P4OptionBlue / 255);
            }
            CanonVie.frameY = 0;
            // Difficulty 0 to 3 sets the level speed factor and the spawn offset, and both rise
            // with difficulty, from 0.7 and -200 at 0 up to 2 and 300 at 3; any other value leaves
            // both as the last game left them. In style 2 the same branch also sets TotalMemoire
            // from 1 to 4.
            if (changeDifficult == 0)
            {
                viteNiveau = 0.7f;
                reglageCrea = -200;
                if (changeStyle == 2)
                {
                    TotalMemoire = 1;
                }
            }
            else if (changeDifficult == 1)
            {
                viteNiveau = 1.0f;
                reglageCrea = -50;
                if (changeStyle == 2)
                {
                    TotalMemoire = 2;
                }
            }
            else if (changeDifficult == 2)
            {
                viteNiveau = 1.5f;
                reglageCrea = 150;
                if (changeStyle == 2)
                {
                    TotalMemoire = 3;
                }
            }
            else if (changeDifficult == 3)
            {
                viteNiveau = 2;
                reglageCrea = 300;
                if (changeStyle == 2)
                {
                    TotalMemoire = 4;
                }
            }
            // OldMemoire copies TotalMemoire, so this block has to stay after the difficulty
            // branches or it would take the previous game's value; SurvieMemoire starts at -5, not
            // 0.
            if (changeStyle == 2)
            {
                NbMemoire = 0;
                EnemiTotal = 0;
                ordreMemoire = 0;
                OldMemoire = TotalMemoire;
                memoryVisible = true;
                resetMemoire = false;
                timeenemi = 0;
                SurvieMemoire = -5;
            }
            BougeFont();
            ChronoBonus.alive = false;
            ChronoBonus.couleur = Color.White;
            ChronoBonus.frameX = 0;
            starfontnum = true;
            // Multiplicateur, Multipli and later maxMult start at 1 rather than 0, and the wave
            // count and wave timer both start at 5.
            Revie = 0;
            maxpoints = 0;
            Multiplicateur = 1;
            Multipli = 1;
            Vortex.alive = false;
            contactJoueur = 0;
            TestmaxTime = 0;
            Waves = 0;
            NbWaves = 5;
            TimeWaves = 5;
            TimeWaves2 = 0;
            timeSurvie = 0;
            OldColor = 0;
            TestOldColor = 0;
            // Statistics for all four players are zeroed whether or not those players are active.
            maxP1SaveSuite = 0;
            maxP2SaveSuite = 0;
            maxP3SaveSuite = 0;
            maxP4SaveSuite = 0;
            P1SavePlay = 0;
            P1SaveTouch = 0;
            P1SaveMiss = 0;
            P1SavePercentTouch = 0;
            P1SaveValide = 0;
            P1SaveErreur = 0;
            P1SavePercentValide = 0;
            P1SaveSuite = 0;
            P2SavePlay = 0;
            P2SaveTouch = 0;
            P2SaveMiss = 0;
            P2SavePercentTouch = 0;
            P2SaveValide = 0;
            P2SaveErreur = 0;
            P2SavePercentValide = 0;
            P2SaveSuite = 0;
            P3SavePlay = 0;
            P3SaveTouch = 0;
            P3SaveMiss = 0;
            P3SavePercentTouch = 0;
            P3SaveValide = 0;
            P3SaveErreur = 0;
            P3SavePercentValide = 0;
            P3SaveSuite = 0;
            P4SavePlay = 0;
            P4SaveTouch = 0;
            P4SaveMiss = 0;
            P4SavePercentTouch = 0;
            P4SaveValide = 0;
            P4SaveErreur = 0;
            P4SavePercentValide = 0;
            P4SaveSuite = 0;
            maxTouch = 0;
            maxMiss = 0;
            maxPercentTouch = 0;
            maxPercentValide = 0;
            // The shown and reached level values start at 1, while the other best-of values start
            // at 0.
            vuemaxNiveau = 1;
            JoueurPerdu = 0;
            maxNiveau = 1;
            maxTemps = 0;
            maxTouch = 0;
            maxMiss = 0;
            maxPercentTouch = 0;
            maxValide = 0;
            maxErreur = 0;
            maxPercentValide = 0;
            maxSuite = 0;
            maxMult = 1;
            maxScore = 0;
            // Left and right vibration for all four controllers go back to 0.
            VibreLeft1 = 0;
            VibreLeft2 = 0;
            VibreLeft3 = 0;
            VibreLeft4 = 0;
            VibreRight1 = 0;
            VibreRight2 = 0;
            VibreRight3 = 0;
            VibreRight4 = 0;
            chronoLevel = 100;
            vueLevel.alive = false;
            exploType = 0;
            exploType2 = 0;
            exploExplo = 0;
            goExplo = false;
            // The eight effect creation slots get the distinct values 0 to 7, and their test,
            // position, new and memory fields are all cleared.
            creaEffect1 = 0;
            creaEffect2 = 1;
            creaEffect3 = 2;
            creaEffect4 = 3;
            creaEffect5 = 4;
            creaEffect6 = 5;
            creaEffect7 = 6;
            creaEffect8 = 7;
            testEffect1 = 0;
            testEffect2 = 0;
            testEffect3 = 0;
            testEffect4 = 0;
            testEffect5 = 0;
            testEffect6 = 0;
            testEffect7 = 0;
            testEffect8 = 0;
            effectX1 = 0;
            effectY1 = 0;
            effectX2 = 0;
            effectY2 = 0;
            effectX3 = 0;
            effectY3 = 0;
            effectX4 = 0;
            effectY4 = 0;
            effectX5 = 0;
            effectY5 = 0;
            effectX6 = 0;
            effectY6 = 0;
            effectX7 = 0;
            effectY7 = 0;
            effectX8 = 0;
            effectY8 = 0;
            newEffect1 = 0;
            newEffect2 = 0;
            newEffect3 = 0;
            newEffect4 = 0;
            newEffect5 = 0;
            newEffect6 = 0;
            newEffect7 = 0;
            newEffect8 = 0;
            effectMemoire1 = false;
            effectMemoire2 = false;
            effectMemoire3 = false;
            effectMemoire4 = false;
            effectMemoire5 = false;
            effectMemoire6 = false;
            effectMemoire7 = false;
            effectMemoire8 = false;
            BonusSuite = 0;
            testBonusSuite = 0;
            suite = 0;
            levelup = 0;
            niveauJeu = 0;
            level = 0;
            Level.frameX = 0;
            Rang.frameX = 1;
            vueLevel.frameY = 0;
            vitRang = 0;
            // scoreDiff goes back to 1 and the level sprite frames go back to their first columns,
            // except Rang, which starts on column 1.
            scoreDiff = 1;
            //Start
            TestTime = 0;
            // The start sequence restarts with the countdown frame at 0, chronoStart at 1 and the
            // start text visible.
            startNum.frameX = 0;
            chronoStart = 1;
            startNum.frameX = 0;
            startFont.alive = true;
            //Bonus
            ChronoBonus.alive = false;
            okColor = false;
            okArmure = false;
            okTire = false;
            okVortex = false;
            okBombe = false;
            multBonus = 1;
            // okRalenti and multMult are factors and go back to 1, while the on/off bonus flags go
            // back to false.
            okRalenti = 1;
            okCentreX = false;
            okStopX = false;
            multMult = 1;
            okScale = false;
            Vortex.alive = false;
            // random.Next(500) returns 0 to 499, so the bonus delay falls between 800 and 1299; a
            // draw of 237 gives 1037.
            creaBonus = 800 + random.Next(500);
            BonusAleat.temps = 0;
            resetBonus = false;
            BonusAleat.alive = false;
            //Malus
            MalusAleat.alive = false;
            // The malus delay is drawn the same way from a wider range, 1000 to 1999.
            creaMalus = 1000 + random.Next(1000);
            MalusAleat.temps = 0;
            //Enemis
            newCrea = true;
            //Pause
            okPause = false;
            // SlowPause goes back to 1, and the colour and star counters go back to 0.
            SlowPause = 1;
            NBCouleur = 0;
            totalStarG = 0;
            totalStarD = 0;
            //Player
            Joueur1.alive = false;
            Joueur1.frameX = 0;
            Joueur1.frameY = 9;
            testBarre1 = 0;
            nbVieP1 = 10;
            Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A");
            Joueur2.alive = false;
            Joueur2.frameX = 0;
            Joueur2.frameY = 9;
            testBarre2 = 0;
            nbVieP2 = 10;
            Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A");
            Joueur3.alive = false;
            Joueur3.frameX = 0;
            Joueur3.frameY = 9;
            testBarre3 = 0;
            nbVieP3 = 10;
            Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A");
            Joueur4.alive = false;
            Joueur4.frameX = 0;
            Joueur4.frameY = 9;
            testBarre4 = 0;
            nbVieP4 = 10;
            Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A");
            testPlayer = true;
            //Jeu
            BonusSuiteP1.scale = new Vector2(1.0f);
            // The streak display and its companion are centred across the preferred back buffer
            // and placed 70 pixels above its bottom edge; at 1280x720 they sit at (640, 650).
            BonusSuiteP1.position.X = graphics.PreferredBackBufferWidth / 2;
            BonusSuiteP1.position.Y = graphics.PreferredBackBufferHeight - 70;
            BonusSuiteP1.frameX = 0;
            FBonusSuiteP1.scale = new Vector2(1.0f);
            FBonusSuiteP1.position.X = graphics.PreferredBackBufferWidth / 2;
            FBonusSuiteP1.position.Y = graphics.PreferredBackBufferHeight - 70;
            // The span between barreG and barreD is split into 2N equal parts, and each of the N
            // players sits on an odd part, which is the centre of their own lane. With barreG at
            // 100 and barreD at 900, four players go to 200, 400, 600 and 800, and a single player
            // goes to 500. In multiplayer with NbPlayer outside 2 to 4, no position changes.
            if(!multiplayer)
            {
                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 2;
            }
            else if (NbPlayer == 2)
            {
                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 4;
                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 4 * 3;
            }
            else if (NbPlayer == 3)
            {
                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 6;
                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X)  /2;
                Joueur3.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 6 * 5;
            }
            else if (NbPlayer == 4)
            {
                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8;
                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8*3 ;
                Joueur3.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8 *5;
                Joueur4.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8 * 7;
            }
            // Multicolour flags and the multicolour timer are cleared before the score returns to
            // 0.
            testmulticolor1 = false;
            testmulticolor2 = false;
            testmulticolor3 = false;
            testmulticolor4 = false;
            aliveMulti = false;
            timeMulti = 0;
            score = 0;
            // The total score display is hidden with zero alpha and no stored score, and it is
            // centred horizontally while its Y position stays unchanged.
            totalscore.Alpha = 0;
            totalscore.alive = false;
            totalscore.vie = 0;
            totalscore.position.X = graphics.PreferredBackBufferWidth / 2;
            totalscore.resus = true;
            totalscore.score = 0;
            totalscore.vie = 0; 
            EnemiTotal = 0;
            // resetGame is cleared only after every other field has been restored.
            resetGame = false;
        }
            #endregion
        #endregion
    }
}
