/*
 * Runs the classic mode's game logic in two routines. UpdateEnemiClassic spawns falling coloured
 * enemies from a reusable pool and moves them. It also resolves misses and paddle catches for up
 * to four players, applies scoring, and hands finished enemies to the explosion and effect state.
 * UpdateLevelClassic acts once the level gauge reaches its end: it either ends the run or resets
 * the board for the next level. The two methods share state through fields of the partial
 * Version_3 class, such as niveauJeu, maxNiveau, reglageCrea, chronoLevel and the player life
 * counters. A touched enemy moves one state per call: scored once through calcule, exploded once
 * through explo, then returned to the pool as not alive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{

    public partial class Version_3 : Game
    {
        /// <summary>
        /// The pool multienemi is reused, never grown: a new enemy appears only by reinitialising
        /// an entry whose alive flag is false. A touched entry then advances one state per call
        /// through the calcule, explo and removal branches below.
        /// </summary>
        public void UpdateEnemiClassic()
        {
            // Spawn countdown. timeenemi falls by 1/SlowPause per call, so a larger SlowPause
            // stretches the delay. Reaching zero only raises newCrea; the actual spawn happens
            // inside the loop below.
            if (timeenemi <= 0)
            {
                // newCrea stays true until a spawn succeeds, which may take several calls if no
                // entry is dead or a colour draw is rejected.
                if (!newCrea) { newCrea = true; }
            }
            else
            {
                timeenemi -= 1 / SlowPause;
            }


            // One pass both spawns and updates. An entry spawned here is updated in the same pass,
            // because the alive check comes after the spawn block.
            foreach (GameObject enemi in this.multienemi)
            {

                // No spawning while paused, or while chronoLevel (set to 100 at each level change)
                // is still above zero.
                if (okPause == false && chronoLevel <= 0)
                {
                    // Only the first dead entry reached while newCrea is true is reused, because a
                    // successful spawn clears newCrea. If no entry is dead, newCrea stays set and
                    // the spawn waits for a later call.
                    if (newCrea == true && enemi.alive == false)
                    {

                        // random.Next returns 0 to EnemiD-1, so X starts between barreG.X+17.5 and
                        // about barreG.X+17.5+EnemiD, inside the bounce band used below. A Y of
                        // -10 starts the enemy just above the top edge.
                        enemi.position.X = barreG.position.X + 17.5f + random.Next((int)EnemiD);

                        enemi.position.Y = -10;

                        // A type of -1 matches no sprite type, which forces the texture load
                        // further down on the enemy's first update.
                        enemi.type = -1;
                        // The colour index, 0 to 3, selects the row of the table below and the
                        // spawn sound.
                        enemi.color = random.Next(4);

                        // OldColor counts repeats of the same colour. Drawing red four times in a
                        // row gives OldColor 0, 1, 2, 3.
                        if (TestOldColor == enemi.color)
                        {
                            OldColor++;
                        }
                        else
                        {
                            OldColor = 0;
                            TestOldColor = enemi.color;
                        }



                        // A run reaching 3 rejects the draw: the entry stays dead and newCrea
                        // stays true, so the next dead entry (in this pass or a later call) draws
                        // again. A different colour resets the run. Because TestOldColor starts at
                        // 0 after a level reset, a run of colour 0 at the start of a level is cut
                        // one draw earlier.
                        if (OldColor < 3)
                        {

                            // Per-colour table: a higher index gives more points, a larger
                            // multiplier gain and faster sideways drift. Colour 0 has viteX 0 and
                            // is also excluded from sideways movement below, so it falls straight.
                            if (enemi.color == 0) { enemi.points = 1; enemi.mult = 0.5f; enemi.viteX = 0; enemi.couleur = new Color(0, 230, 20); }
                            else if (enemi.color == 1) { enemi.points = 2; enemi.mult = 1; enemi.viteX = 1; enemi.couleur = new Color(255, 0, 0); }
                            else if (enemi.color == 2) { enemi.points = 3; enemi.mult = 1.5f; enemi.viteX = 4; enemi.couleur = new Color(0, 170, 255); }
                            else if (enemi.color == 3) { enemi.points = 4; enemi.mult = 2; enemi.viteX = 8; enemi.couleur = new Color(255, 220, 0); }

                            // Scale is reset because the collision boxes and bounce limits below
                            // are multiplied by it.
                            enemi.scale = new Vector2(1, 1);
                            // The colour index also selects the sprite frame column.
                            enemi.frameX = (int)enemi.color;
                            // calcule arms the one-time scoring step that runs after the enemy is
                            // caught or missed.
                            enemi.calcule = true;

                            // Coin flip for the starting direction: 0 sets boujX true, so the
                            // enemy starts moving right; 1 starts it moving left.
                            enemi.boujaleat = random.Next(2);

                            if (enemi.boujaleat == 0)
                            {
                                enemi.boujX = true;
                            }
                            else { enemi.boujX = false; }


                            // NBenemi is incremented per spawn, giving each enemy a new number
                            // that the effect slots match against. Effectmax counts spawned
                            // enemies not yet scored and is decremented in the calcule step.
                            NBenemi++;
                            Effectmax++;
                            enemi.number = NBenemi;
                            enemi.effect = 1;

                            enemi.touche = false;
                            enemi.miss = false;
                            enemi.visible = true;
                            enemi.enjeu = false;
                            enemi.explo = false;

                            // The spawn sound depends on colour, but the cue names do not follow
                            // the colour index order.
                            if (enemi.color == 0)
                            {
                                soundBank.PlayCue("crea_2");
                            }
                            else if (enemi.color == 1)
                            {
                                soundBank.PlayCue("crea_3");
                            }
                            else if (enemi.color == 2)
                            {
                                soundBank.PlayCue("crea_1");
                            }
                            else if (enemi.color == 3)
                            {
                                soundBank.PlayCue("crea_4");
                            }

                            enemi.alive = true;
                            // Delay until the next spawn. With reglageCrea 0 and niveauJeu 0 it is
                            // 1000/15 ≈ 66.7; with niveauJeu 100 it is (1000-150)/15 ≈ 56.7.
                            // Progress within a level and reglageCrea growth across levels both
                            // shorten the gap.
                            timeenemi = (1000 - (reglageCrea + (niveauJeu * 1.5f))) / 15f;
                            // Clearing newCrea limits spawns to one per countdown, even when
                            // several entries are dead.
                            newCrea = false;
                        }

                    }
                }
                if (enemi.alive == true)
                {
                    // While falling, the checks run in order: bottom edge first, then the paddles
                    // of players 1 to 4 in an else-if chain, so an enemy is resolved against at
                    // most one paddle per call. Movement below still runs in the call where it is
                    // resolved.
                    if (enemi.touche == false)
                    {

                        // Coming within 20 pixels of the bottom is a miss. Each living player
                        // whose lane (strictly between minX and maxX) contains the enemy's X loses
                        // viesupr lives, has the miss counted and the current run cleared, and
                        // gets a vibration count of 15.
                        if (enemi.position.Y > graphics.PreferredBackBufferHeight - 20)
                        {

                            if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX)
                            {
                                P1SaveMiss++;
                                P1SavePlay++;
                                maxP1SaveSuite = 0;
                                VibreLeft1 = 15;
                                nbVieP1 -= viesupr;
                            }
                            if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX)
                            {
                                P2SaveMiss++;
                                P2SavePlay++;
                                maxP2SaveSuite = 0;
                                VibreLeft2 = 15;
                                nbVieP2 -= viesupr;
                            }
                            if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX)
                            {
                                P3SaveMiss++;
                                P3SavePlay++;
                                maxP3SaveSuite = 0;
                                VibreLeft3 = 15;
                                nbVieP3 -= viesupr;
                            }
                            if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX)
                            {
                                P4SaveMiss++;
                                P4SavePlay++;
                                maxP4SaveSuite = 0;
                                VibreLeft4 = 15;
                                nbVieP4 -= viesupr;
                            }

                            // contact false sends the later calcule step to its penalty branch, so
                            // a miss also halves the multiplier and breaks the streak.
                            enemi.explo = true;
                            enemi.contact = false;
                            enemi.touche = true;
                            enemi.miss = true;
                        }
                        else if (Joueur1.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur1.position.X - 50 * Joueur1.scale.X
                         && enemi.position.X - 15 * enemi.scale.X <= Joueur1.position.X + 50 * Joueur1.scale.X
                         && enemi.position.Y + 15 * enemi.scale.Y >= Joueur1.position.Y &&
                         enemi.position.Y - 15 * enemi.scale.Y <= Joueur1.position.Y + 20)
                        {
                            // The overlap test above uses an enemy half-size of 15×scale. It
                            // checks against a paddle spanning 50×scale on either side of its X
                            // and 20 pixels down from its Y. The catch is good when the enemy
                            // colour equals testBarre1 or okColor is set; otherwise it counts as
                            // an error and costs viesupr lives.
                            if (enemi.color == testBarre1 || okColor)
                            {
                                P1SaveValide++;
                                P1SaveTouch++;
                                maxP1SaveSuite++;
                                P1SavePlay++;
                                // maxP1SaveSuite is the current run of good catches and
                                // P1SaveSuite keeps the best run seen. Runs of 4 then 2 leave
                                // P1SaveSuite at 4.
                                if (P1SaveSuite < maxP1SaveSuite)
                                {
                                    P1SaveSuite = maxP1SaveSuite;
                                }
                                // NBCouleur gains the colour's mult (0.5 to 2), and contactJoueur
                                // records which player made the catch.
                                NBCouleur += enemi.mult;
                                contactJoueur = 1;
                                enemi.contact = true;

                            }
                            else
                            {
                                P1SaveTouch++;
                                P1SaveErreur++;
                                P1SavePlay++;
                                maxP1SaveSuite = 0;
                                nbVieP1 -= viesupr;
                                VibreLeft1 = 15;
                                enemi.contact = false;
                            }

                            // Setting touche ends falling-state processing from the next call on;
                            // explo is only acted on after calcule has been cleared.
                            enemi.explo = true;
                            enemi.touche = true;
                        }
                        else if (Joueur2.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur2.position.X - 50 * Joueur2.scale.X
                         && enemi.position.X - 15 * enemi.scale.X <= Joueur2.position.X + 50 * Joueur2.scale.X
                         && enemi.position.Y + 15 * enemi.scale.Y >= Joueur2.position.Y &&
                         enemi.position.Y - 15 * enemi.scale.Y <= Joueur2.position.Y + 20)
                        {
                            // Same catch rules as player 1, applied to player 2's paddle, colour
                            // and counters.
                            if (enemi.color == testBarre2 || okColor)
                            {
                                P2SaveValide++;
                                P2SaveTouch++;
                                maxP2SaveSuite++;
                                P2SavePlay++;
                                if (P2SaveSuite < maxP2SaveSuite)
                                {
                                    P2SaveSuite = maxP2SaveSuite;
                                }
                                contactJoueur = 2;
                                NBCouleur += enemi.mult;
                                enemi.contact = true;
                            }
                            else
                            {
                                P2SaveTouch++;
                                P2SaveErreur++;
                                P2SavePlay++;
                                maxP2SaveSuite = 0;
                                nbVieP2 -= viesupr;
                                VibreLeft2 = 15;
                                enemi.contact = false;
                            }

                            enemi.explo = true;
                            enemi.touche = true;
                        }
                        else if (Joueur3.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur3.position.X - 50 * Joueur3.scale.X
                         && enemi.position.X - 15 * enemi.scale.X <= Joueur3.position.X + 50 * Joueur3.scale.X
                         && enemi.position.Y + 15 * enemi.scale.Y >= Joueur3.position.Y &&
                         enemi.position.Y - 15 * enemi.scale.Y <= Joueur3.position.Y + 20)
                        {
                            // Same catch rules as player 1, applied to player 3's paddle, colour
                            // and counters.
                            if (enemi.color == testBarre3 || okColor)
                            {
                                P3SaveValide++;
                                P3SaveTouch++;
                                maxP3SaveSuite++;
                                P3SavePlay++;
                                if (P3SaveSuite < maxP3SaveSuite)
                                {
                                    P3SaveSuite = maxP3SaveSuite;
                                }
                                contactJoueur = 3;
                                NBCouleur += enemi.mult;
                                enemi.contact = true;
                            }
                            else
                            {
                                P3SaveTouch++;
                                P3SaveErreur++;
                                P3SavePlay++;
                                maxP3SaveSuite = 0;
                                nbVieP3 -= viesupr;
                                VibreLeft3 = 15;
                                enemi.contact = false;
                            }

                            enemi.explo = true;
                            enemi.touche = true;
                        }
                        else if (Joueur4.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur4.position.X - 50 * Joueur4.scale.X
                         && enemi.position.X - 15 * enemi.scale.X <= Joueur4.position.X + 50 * Joueur4.scale.X
                         && enemi.position.Y + 15 * enemi.scale.Y >= Joueur4.position.Y &&
                         enemi.position.Y - 15 * enemi.scale.Y <= Joueur4.position.Y + 20)
                        {
                            // Same catch rules as player 1, applied to player 4's paddle, colour
                            // and counters.
                            if (enemi.color == testBarre4 || okColor)
                            {
                                P4SaveValide++;
                                P4SaveTouch++;
                                maxP4SaveSuite++;
                                P4SavePlay++;
                                if (P4SaveSuite < maxP4SaveSuite)
                                {
                                    P4SaveSuite = maxP4SaveSuite;
                                }
                                contactJoueur = 4;
                                NBCouleur += enemi.mult;
                                enemi.contact = true;

                            }
                            else
                            {
                                P4SaveTouch++;
                                P4SaveErreur++;
                                P4SavePlay++;
                                maxP4SaveSuite = 0;
                                nbVieP4 -= viesupr;
                                VibreLeft4 = 15;
                                enemi.contact = false;
                            }

                            enemi.explo = true;
                            enemi.touche = true;
                        }

                        // Colour 0 never moves sideways. Other colours bounce between a left limit
                        // of barreG.X+15×scale and a right limit of that value plus EnemiD.
                        if (enemi.color != 0)
                        {

                            // Past a limit the direction turns back inward; between the limits
                            // boujX is left as it is.
                            if (enemi.position.X < barreG.position.X + 15 * enemi.scale.X)
                            {
                                if (enemi.boujX == false)
                                {
                                    enemi.boujX = true;
                                }

                            }
                            else if (enemi.position.X > barreG.position.X + 15 * enemi.scale.X + EnemiD && enemi.boujX == true)
                            {
                                enemi.boujX = false;
                            }


                            // The sideways step is viteX times viteNiveau times a player-count
                            // factor, divided by SlowPause, so slowing reduces drift the same way
                            // it slows the spawn countdown.
                            if (enemi.boujX == false)
                            {
                                enemi.position.X -= enemi.viteX * viteNiveau * (0.8f + NbPlayer / 5) / SlowPause;
                            }
                            else
                            {
                                enemi.position.X += enemi.viteX * viteNiveau * (0.8f + NbPlayer / 5) / SlowPause;
                            }
                        }

                        // Fall speed: with viteNiveau 1, okRalenti 1 and SlowPause 1 the enemy
                        // drops 5 pixels per call. Raising okRalenti or SlowPause slows the fall.
                        enemi.position.Y += 5 * viteNiveau / okRalenti / SlowPause;


                        // typeEnemis is shared by all enemies. It is set here from the sprite
                        // choice of the player whose lane holds this enemy, with lanes split at
                        // each barreMulti X minus 2.5.
                        if (NbPlayer == 1)
                        {
                            if (typeEnemis != P1typeEnemis)
                            {
                                typeEnemis = P1typeEnemis;
                            }
                        }
                        else if (NbPlayer == 2)
                        {
                            // An X exactly on a split point matches no branch, leaving typeEnemis
                            // as the previous enemy in the loop set it.
                            if (enemi.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                        }
                        else if (NbPlayer == 3)
                        {
                            if (enemi.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti1.position.X - 2.5f && enemi.position.X < barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                        }
                        else if (NbPlayer == 4f)
                        {
                            if (enemi.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti1.position.X - 2.5f && enemi.position.X < barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti2.position.X - 2.5f && enemi.position.X < barreMulti3.position.X - 2.5f)
                            {
                                if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                            else if (enemi.position.X > barreMulti3.position.X - 2.5f)
                            {
                                if (typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }
                            }

                        }

                        // The texture is reloaded only when the enemy's type differs from the
                        // chosen one, so an enemy drifting into another player's lane changes
                        // sprite. A typeEnemis outside 0 to 12 loads nothing and leaves type
                        // unchanged, so this test repeats on every call.
                        if (enemi.type != typeEnemis)
                        {
                            if (typeEnemis == 0)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                                enemi.type = 0;
                            }
                            else if (typeEnemis == 1)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                                enemi.type = 1;
                            }
                            else if (typeEnemis == 2)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                                enemi.type = 2;
                            }
                            else if (typeEnemis == 3)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                                enemi.type = 3;
                            }
                            else if (typeEnemis == 4)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                                enemi.type = 4;
                            }
                            else if (typeEnemis == 5)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                                enemi.type = 5;
                            }
                            else if (typeEnemis == 6)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                                enemi.type = 6;
                            }
                            else if (typeEnemis == 7)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                                enemi.type = 7;
                            }
                            else if (typeEnemis == 8)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                                enemi.type = 8;
                            }
                            else if (typeEnemis == 9)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                                enemi.type = 9;
                            }
                            else if (typeEnemis == 10)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                                enemi.type = 10;
                            }
                            else if (typeEnemis == 11)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                                enemi.type = 11;
                            }
                            else if (typeEnemis == 12)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                                enemi.type = 12;
                            }

                        }




                        // Eight effect slots each follow one enemy by number. While testEffectN
                        // equals this enemy's number, the slot copies its colour and position
                        // every call and newEffectN is reset to 0.
                        if (testEffect1 == enemi.number)
                        {
                            effectColor1 = enemi.couleur;
                            effectX1 = enemi.position.X;
                            effectY1 = enemi.position.Y;
                            newEffect1 = 0;
                        }

                        if (testEffect2 == enemi.number)
                        {
                            effectColor2 = enemi.couleur;
                            effectX2 = enemi.position.X;
                            effectY2 = enemi.position.Y;
                            newEffect2 = 0;
                        }

                        if (testEffect3 == enemi.number)
                        {
                            effectColor3 = enemi.couleur;
                            effectX3 = enemi.position.X;
                            effectY3 = enemi.position.Y;
                            newEffect3 = 0;
                        }

                        if (testEffect4 == enemi.number)
                        {
                            effectColor4 = enemi.couleur;
                            effectX4 = enemi.position.X;
                            effectY4 = enemi.position.Y;
                            newEffect4 = 0;
                        }

                        if (testEffect5 == enemi.number)
                        {
                            effectColor5 = enemi.couleur;
                            effectX5 = enemi.position.X;
                            effectY5 = enemi.position.Y;
                            newEffect5 = 0;
                        }

                        if (testEffect6 == enemi.number)
                        {
                            effectColor6 = enemi.couleur;
                            effectX6 = enemi.position.X;
                            effectY6 = enemi.position.Y;
                            newEffect6 = 0;
                        }

                        if (testEffect7 == enemi.number)
                        {
                            effectColor7 = enemi.couleur;
                            effectX7 = enemi.position.X;
                            effectY7 = enemi.position.Y;
                            newEffect7 = 0;
                        }

                        if (testEffect8 == enemi.number)
                        {
                            effectColor8 = enemi.couleur;
                            effectX8 = enemi.position.X;
                            effectY8 = enemi.position.Y;
                            newEffect8 = 0;
                        }
                    }
                    else if (enemi.calcule)
                    {

                        // This block runs once, on the first call after touche is set, because
                        // calcule is cleared at its end.
                        if (enemi.contact == true)
                        {
                            soundBank.PlayCue("touchgood");
                            // On a good catch the multiplier grows by mult×(1+levelup/4)×multMult
                            // before points are added, so this catch is already scored with its
                            // own gain.
                            Multiplicateur += enemi.mult * (1 + levelup / 4) * multMult;
                            // Points are multiplied by the level factor and by the sum of the
                            // multiplier and bonus terms. For points 4, a level factor of 1,
                            // Multiplicateur 3 and all bonuses 0, maxpoints rises by 12.
                            maxpoints += enemi.points * (1 + levelup / 4) * (Multiplicateur + multBonus + BonusSuite + supBonus);
                            totalscore.resus = true;
                            // Level progress per good catch is 5/((1+maxNiveau)/2): 5 at maxNiveau
                            // 1, 2.5 at maxNiveau 3. NbEnemi in UpdateLevelClassic is 100 divided
                            // by this same amount.
                            niveauJeu += 5 / ((1 + maxNiveau) / 2f);
                            suite++;
                            compterScore = true;
                        }
                        else
                        {
                            soundBank.PlayCue("touchbad");
                            if (Multiplicateur > 1)
                            {
                                // The penalty halves a multiplier above 1 (3 becomes 1.5) and
                                // clears the streak, its bonus and the bonus test.
                                Multiplicateur -= (Multiplicateur * 50 / 100);
                            }
                            suite = 0;
                            BonusSuite = 0;
                            testBonusSuite = 0;
                            totalscore.resus = false;
                        }


                        // exploExplo counts enemies between this step and removal, except those
                        // flagged vortex. The removal branch decrements it under the same
                        // condition, so the count stays balanced.
                        if (enemi.vortex == false)
                        {
                            exploExplo++;
                        }
                        // Restarts the score popup and its timers. Effectmini records the number
                        // of the enemy resolved most recently.
                        timeMulti = 30;
                        totalscore.vie = 40;
                        totalscore.Alpha = 0.5f;
                        totalscore.alive = true;
                        Effectmini = enemi.number;
                        Effectmax--;
                        // Clearing calcule hands the enemy to the explo branch on the next call.
                        enemi.calcule = false;
                    }
                    else if (enemi.explo)
                    {

                        // Explosions share one output slot (exploX, exploY, exploColor, goExplo),
                        // so they go out one at a time. With both counters at 0, an enemy first
                        // raises exploType to 2 and waits; on the next call it publishes and
                        // raises exploType2 to 2. An enemy that finds exploType already caught up
                        // publishes at once.
                        if (exploType < exploType2 + 2)
                        {
                            exploType += 2;
                        }
                        else
                        {

                            exploX = enemi.position.X;
                            exploY = enemi.position.Y;
                            exploColor = enemi.couleur;
                            goExplo = true;
                            exploType2 += 2;
                            enemi.explo = false;
                        }
                    }
                    else
                    {
                        // Final state: the entry is parked off screen at (-20,-20) and marked
                        // dead, which makes it available to the spawn step again.
                        if (enemi.vortex == false)
                        {
                            exploExplo--;
                        }
                        enemi.position = new Vector2(-20, -20);
                        enemi.alive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing once Perdu is set. Otherwise it mirrors level into the Level sprite frame.
        /// When that frame reaches 520 it either ends the run, if Rang.frameX is 10 or more, or
        /// resets the board for the next level.
        /// </summary>
        public void UpdateLevelClassic()
        {

            if (Perdu == false)
            {
                // Level.frameX holds the integer part of level; the 520 test below reads this
                // mirrored value.
                if (Level.frameX != (int)level)
                {
                    Level.frameX = (int)level;
                }

                if (Level.frameX >= 520)
                {

                    soundBank.PlayCue("victoire");

                    // Rank 10 or above ends the run: maxNiveau becomes 11 and Perdu keeps every
                    // later call out of this code, so this branch runs once.
                    if (Rang.frameX >= 10)
                    {
                        soundBank.PlayCue("applaudissement");
                        maxNiveau = 11;
                        MenuFont.visible = false;
                        Perdu = true;
                        imagefont = true;



                    }
                    else
                    {

                        // The score is frozen at the floor of maxpoints for the transition
                        // display; maxpoints keeps its fraction and carries into the next level.
                        score = (float)Math.Floor(maxpoints);

                        totalscore.position.Y = graphics.PreferredBackBufferHeight / 2 + 98;
                        totalscore.score = (float)Math.Floor(maxpoints);
                        totalscore.Alpha = 1;
                        aliveMulti = true;
                        totalscore.resus = true;
                        totalscore.alive = true;
                        // chronoLevel 100 blocks spawning in UpdateEnemiClassic until it is
                        // brought back to zero or below.
                        chronoLevel = 100f;
                        vueLevel.alive = true;
                        // The explosion counters restart together, so the one-at-a-time test in
                        // UpdateEnemiClassic starts again from 0 and 0.
                        exploType = 0;
                        exploType2 = 0;
                        exploExplo = 0;
                        goExplo = false;



                        // Live enemies and explosions are only marked dead here, not moved; the
                        // spawn step overwrites an enemy's position when it reuses the entry.
                        foreach (GameObject enemi in this.multienemi)
                        {
                            if (enemi.alive == true)
                            {
                                enemi.alive = false;
                            }
                        }

                        foreach (GameObject explo in this.multiexplo)
                        {
                            if (explo.alive == true)
                            {
                                explo.alive = false;
                            }
                        }

                        // Players are centred in equal lanes: player k of N sits at barreG.X +
                        // width×(2k−1)/(2N). A width of 800 with 4 players gives offsets 100, 300,
                        // 500 and 700.
                        if (multiplayer == false)
                        {
                            Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 2;


                        }
                        else
                        {
                            if (NbPlayer == 2)
                            {
                                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 4;
                                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 4 * 3;
                            }
                            else if (NbPlayer == 3)
                            {
                                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 6;
                                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 2;
                                Joueur3.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 6 * 5;
                            }
                            else if (NbPlayer == 4)
                            {
                                Joueur1.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8;
                                Joueur2.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8 * 3;
                                Joueur3.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8 * 5;
                                Joueur4.position.X = barreG.position.X + (barreD.position.X - barreG.position.X) / 8 * 7;
                            }
                        }

                        // Per-level reset: niveauJeu goes to 0 and lives to 10. The effect slots
                        // are cleared, with creaEffect given distinct starting values 0 to 7, and
                        // the colour-run counters go back to 0.
                        niveauJeu = 0;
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
                        nbVieP1 = 10;
                        nbVieP2 = 10;
                        nbVieP3 = 10;
                        nbVieP4 = 10;
                        OldColor = 0;
                        TestOldColor = 0;
                        // maxNiveau is raised before reglageCrea and NbEnemi are computed, so both
                        // formulas describe the level being entered.
                        maxNiveau += 1;
                        levelup += 1;
                        vitRang += 0.25f;
                        Rang.frameX += 1;
                        Level.frameX = 0;
                        // The spawn gap shrinks by 145/maxNiveau per level, in smaller steps as
                        // levels rise: reaching maxNiveau 2 adds 72.5, reaching 3 adds about 48.3.
                        reglageCrea += 145f / maxNiveau;
                        // With newCrea already set, the first enemy of the new level appears as
                        // soon as chronoLevel runs out, without waiting for timeenemi.
                        newCrea = true;
                        // This equals 10×(1+maxNiveau), for example 30 at maxNiveau 2. Multiplied
                        // by the per-catch niveauJeu gain of 5/((1+maxNiveau)/2), it gives 100.
                        NbEnemi = 100f / (5 / ((1 + maxNiveau) / 2f));

                        // level and Level.frameX both return to 0, so the 520 test fails until the
                        // gauge fills again.
                        level = 0;
                    }
                }
            }
        }


    }

}
