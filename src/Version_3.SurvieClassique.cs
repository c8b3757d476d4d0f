/*
 * Advances one frame of the classic survival mode. A wave level rises and falls over time, a spawn
 * timer revives one pooled enemy from multienemi at a time, and each live enemy is moved, tested
 * for contact and then taken through scoring, explosion and removal. Waves sets both the spawn
 * interval (70 - Waves) and the pace of the wave cycle, and okRalenti and SlowPause divide every
 * per-frame step. An untouched enemy goes through a single else-if chain (bomb, vortex, floor,
 * bars 1 to 4, then shots), so only the first matching case sets its touche, contact and explo
 * flags. On later frames a touched enemy is scored once, waits for the shared explosion fields,
 * then is parked off-screen with alive false so a later spawn can reuse it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using System.IO.IsolatedStorage;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game //C'est la classe principale
    {
        /// <summary>
        /// Runs once per frame and works only on fields of the class, with no parameters and no
        /// return value. Wave and spawn timers are updated first. The foreach over the pool then
        /// spawns and processes each enemy in the same pass, so a freshly spawned enemy is also
        /// moved on the frame it appears.
        /// </summary>
        public void UpdateEnemiSClassic()
        {
            ////ENEMIS///

            //Gere l'arrivee des enemis et augmente la vitesse, la difficulte du jeu
            if (upWaves == true && Waves >= NbWaves)//le facteur de vitesse passe plusieurs fois par la boucle. On crée la possibilité de resortir de la boucle si le facteur est superieur à la vitesse max par Waves
            {
                // While Waves sits at or above its target, TimeWaves counts down a plateau. When
                // the countdown ends, the target grows and the cycle switches to falling. Example
                // with okRalenti = SlowPause = 1 and TimeWaves = 5: 0.1 per frame gives 50 frames
                // at the peak.
                if (TimeWaves <= 0)
                {
                    // Clearing stopWaves here lets the block at the end of the wave section resume
                    // moving Waves, now downward because upWaves becomes false just below.
                    stopWaves = false;
                    // Each finished plateau raises the target by 2 for as long as it is 50 or
                    // less, so NbWaves stops at 52 (or at the first value above 50 reached by
                    // steps of 2).
                    if (NbWaves <= 50)
                    {
                        NbWaves += 2;
                    }
                    // Each plateau lasts 5 units longer than the one before, because TimeWaves2
                    // keeps growing and TimeWaves restarts from it.
                    TimeWaves2 += 5;
                    TimeWaves = TimeWaves2;
                    upWaves = false;
                }
                else
                {
                    // Setting stopWaves freezes Waves for the whole plateau. Without it, Waves
                    // would keep climbing past NbWaves during the countdown.
                    if (stopWaves == false)
                    {
                        stopWaves = true;
                    }
                    // Dividing by okRalenti and SlowPause stretches the timer. A value of 2 in
                    // either one halves the countdown rate.
                    TimeWaves -= 0.1f / okRalenti / SlowPause;
                }
            }

            else if (upWaves == false && Waves <= NbWaves / 4) //On rajoute cette condition pour pouvoir sortir du facteur mis en place plus haut
            {
                // Once Waves has fallen to a quarter of the target, the cycle turns upward again.
                // Example: with NbWaves = 12, Waves falls to 3 and then climbs back to 12.
                upWaves = true;
            }

            // Waves moves by 0.05 per frame (scaled by the slow factors) in the current direction,
            // except during a plateau.
            if (stopWaves == false)
            {
                if (upWaves == true)
                {
                    Waves += 0.05f / okRalenti / SlowPause;
                }
                else
                {
                    Waves -= 0.05f / okRalenti / SlowPause;
                }
            }

            // timeSurvie is the delay until the next spawn. Reaching zero only raises newCrea. The
            // actual spawn happens in the loop below, on the first dead enemy found while the game
            // is running.
            if (timeSurvie <= 0)
            {
                if (newCrea == false)
                {
                    newCrea = true;
                }
            }
            else
            {
                // Counts down one unit per frame at normal speed. The delay restarted after each
                // spawn is 70 - Waves, so at Waves = 10 a new enemy comes every 60 frames.
                timeSurvie -= 1f / okRalenti / SlowPause;
            }

            // multienemi is a fixed pool. Dead entries are reused for spawns, and live ones are
            // updated. Nothing is added to or removed from the collection here.
            foreach (GameObject enemi in multienemi)
            {
                //Cette partie crée les enemis (aleatoirement)
                if (okPause == false && chronoLevel <= 0)
                {
                    // Only one enemy is spawned per newCrea request, because newCrea is cleared
                    // after the first success. Pausing or a positive chronoLevel holds spawning
                    // back, but the request stays pending.
                    if (newCrea == true && enemi.alive == false)
                    {
                        // The spawn X is the left barrier plus 17.5 plus a random offset in [0,
                        // EnemiD). Y = -10 starts the enemy just above the top edge. type = -1
                        // forces the sprite to be loaded on the first processing pass.
                        enemi.position.X = barreG.position.X + 17.5f + random.Next((int)EnemiD); ;
                        enemi.position.Y = -10;
                        enemi.type = -1;

                        //Changemment dans l'aleatoire de la creation pour les couleurs arrives d'enemis
                        enemi.color = random.Next(4);
                        // OldColor counts how many times in a row the same color has been rolled.
                        // A new color resets it to 0 and becomes the reference in TestOldColor.
                        if (TestOldColor == enemi.color)
                        {
                            OldColor += 1;
                        }
                        else
                        {
                            OldColor = 0;
                            TestOldColor = enemi.color;
                        }

                        // A spawn is accepted only while OldColor < 3, which allows at most three
                        // consecutive enemies of one color. Example: color 2 rolled four times in
                        // a row gives OldColor 0, 1, 2, then 3. The fourth roll is rejected,
                        // newCrea stays true, and the next dead enemy in the pool (or the next
                        // frame) rolls again.
                        if (OldColor < 3)
                        {
                            // Each of the four colors sets the score points, the multiplier gain,
                            // the horizontal speed viteX and the draw color. Higher indices are
                            // worth more and move sideways faster. Color 0 does not move sideways.
                            if (enemi.color == 0)
                            {
                                enemi.points = 1;
                                enemi.mult = 0.5f;
                                enemi.viteX = 0;
                                enemi.couleur = new Color(0, 230, 20);
                            }
                            else if (enemi.color == 1)
                            {
                                enemi.points = 2;
                                enemi.mult = 1f;
                                enemi.viteX = 1;
                                enemi.couleur = new Color(255, 0, 0);
                            }
                            else if (enemi.color == 2)
                            {
                                enemi.points = 3;
                                enemi.mult = 1.5f;
                                enemi.viteX = 4;
                                enemi.couleur = new Color(0, 170, 255);
                            }
                            else if (enemi.color == 3)
                            {
                                enemi.points = 4;
                                enemi.mult = 2f;
                                enemi.viteX = 8;
                                enemi.couleur = new Color(255, 220, 0);
                            }
                            // frameX records the color the enemy spawned with. The malus recolor
                            // later compares against it, and it also sets the sprite-sheet column.
                            enemi.scale = new Vector2(1f, 1f);
                            // calcule marks the enemy as not yet scored. The touched branch
                            // consumes it exactly once.
                            enemi.frameX = (int)enemi.color;
                            enemi.calcule = true;


                            //Creation de saut pour les enemis
                            enemi.boujaleat = random.Next(2);
                            // A random starting direction: boujX true moves the enemy toward +X,
                            // false toward -X.
                            if (enemi.boujaleat == 0)
                            {
                                enemi.boujX = true;
                            }
                            else
                            {
                                enemi.boujX = false;
                            }

                            //Numerotation des enemis


                            NBenemi += 1;
                            // NBenemi gives every spawn a new increasing number, which the effect
                            // slots (testEffect1 to 8) match on. Effectmax counts spawned enemies
                            // not yet scored, and is decremented when the score is applied.
                            Effectmax += 1;
                            enemi.number = NBenemi;
                            // A pooled object keeps whatever state it had at death, so every
                            // effect flag, scale modifier and status is reset here before the
                            // enemy goes live.
                            enemi.vortex = false;
                            enemi.malus = false;
                            enemi.bombe = false;
                            enemi.stopX = false;
                            enemi.centreX = false;
                            enemi.death = 1;
                            enemi.scaleChange = false;
                            enemi.scaleM = 1;
                            enemi.effect = 1;
                            enemi.touche = false;
                            enemi.miss = false;
                            enemi.visible = true;
                            enemi.enjeu = false;
                            enemi.explo = false;

                            //Ici on joue les bruitages des enemis
                            if (enemi.color == 0)
                            {
                                // A different sound cue plays for each of the four colors.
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
                            // Going live here also lets the alive block below handle this enemy
                            // during the same loop iteration.
                            enemi.alive = true;
                            // Restarts the spawn delay. A higher Waves shortens the gap between
                            // enemies. At Waves = 52 it would be 18 frames.
                            timeSurvie = 70 - Waves;
                            // Clearing newCrea stops the rest of this frame's loop from spawning
                            // more enemies.
                            newCrea = false;
                        }
                    }
                }
                //Fin de la creation d'enemis

                //Cette partie gere les effets des enemis ainsi que leur place sur le jeu1
                if (enemi.alive == true)
                {
                    //Les differents cas si l'enemi n'a pas le droit de touche une barre
                    if (enemi.touche == false)
                    {
                        // A bomb takes precedence over every other contact. Each untouched live
                        // enemy counts as a success for all four players' statistics, even for
                        // players who are not alive. contactJoueur is set to 5, and the enemy is
                        // marked as touched with a good contact and an explosion.
                        if (okBombe == true)
                        {
                            //Score de sauvegarde
                            P1SaveValide += 1;
                            P1SaveTouch += 1;
                            maxP1SaveSuite += 1;
                            P1SavePlay += 1;
                            // maxPnSaveSuite holds the current run of successes and is reset to 0
                            // on a miss or error. PnSaveSuite keeps the highest run reached.
                            // Example: runs of 4, then an error, then 2 leave PnSaveSuite at 4.
                            if (P1SaveSuite < maxP1SaveSuite)
                            {
                                P1SaveSuite = maxP1SaveSuite;
                            }
                            P2SaveValide += 1;
                            P2SaveTouch += 1;
                            maxP2SaveSuite += 1;
                            P2SavePlay += 1;
                            if (P2SaveSuite < maxP2SaveSuite)
                            {
                                P2SaveSuite = maxP2SaveSuite;
                            }
                            P3SaveValide += 1;
                            P3SaveTouch += 1;
                            maxP3SaveSuite += 1;
                            P3SavePlay += 1;
                            if (P3SaveSuite < maxP3SaveSuite)
                            {
                                P3SaveSuite = maxP3SaveSuite;
                            }
                            P4SaveValide += 1;
                            P4SaveTouch += 1;
                            maxP4SaveSuite += 1;
                            P4SavePlay += 1;
                            if (P4SaveSuite < maxP4SaveSuite)
                            {
                                P4SaveSuite = maxP4SaveSuite;
                            }
                            // NBCouleur totals the mult values of every enemy credited as a
                            // success, whatever the cause.
                            NBCouleur += enemi.mult;

                            // contactJoueur records who got the last success. Values 1 to 4 are
                            // the players, and 5 is used by both the bomb and the vortex.
                            contactJoueur = 5;
                            enemi.explo = true;
                            enemi.contact = true;
                            enemi.bombe = true;
                            enemi.touche = true;
                        }

                        else if (Vortex.alive == true && Vortex.color == enemi.color)
                        {
                            // A vortex of the same color captures the enemy. It is credited to all
                            // four players only once it is within 30 pixels of centre on both
                            // axes, inside a 60 by 60 box. Until then it is only flagged and
                            // pulled inward by the movement code below.
                            if (enemi.position.X >= centre.X - 30 && enemi.position.X <= centre.X + 30 && enemi.position.Y >= centre.Y - 30 && enemi.position.Y <= centre.Y + 30)
                            {
                                //Score de sauvegarde
                                P1SaveValide += 1;
                                P1SaveTouch += 1;
                                maxP1SaveSuite += 1;
                                P1SavePlay += 1;
                                if (P1SaveSuite < maxP1SaveSuite)
                                {
                                    P1SaveSuite = maxP1SaveSuite;
                                }
                                P2SaveValide += 1;
                                P2SaveTouch += 1;
                                maxP2SaveSuite += 1;
                                P2SavePlay += 1;
                                if (P2SaveSuite < maxP2SaveSuite)
                                {
                                    P2SaveSuite = maxP2SaveSuite;
                                }
                                P3SaveValide += 1;
                                P3SaveTouch += 1;
                                maxP3SaveSuite += 1;
                                P3SavePlay += 1;
                                if (P3SaveSuite < maxP3SaveSuite)
                                {
                                    P3SaveSuite = maxP3SaveSuite;
                                }
                                P4SaveValide += 1;
                                P4SaveTouch += 1;
                                maxP4SaveSuite += 1;
                                P4SavePlay += 1;
                                if (P4SaveSuite < maxP4SaveSuite)
                                {
                                    P4SaveSuite = maxP4SaveSuite;
                                }
                                NBCouleur += enemi.mult;

                                contactJoueur = 5;
                                enemi.contact = true;
                                enemi.explo = false; //Impossible de faire explosion le décor apres vortex
                                enemi.touche = true;
                            }
                            // The vortex flag is set as soon as the colors match, whether or not
                            // the enemy has reached the centre yet. This is what starts the pull
                            // toward centre.
                            enemi.vortex = true;
                        }

                        else if (enemi.position.Y > graphics.PreferredBackBufferHeight - 20)
                        {
                            // Reaching within 20 pixels of the bottom edge counts as a miss. With
                            // armour no lives or statistics are touched, but the enemy is still
                            // marked missed and exploded.
                            if (okArmure == false) //Pas de degats avec l'armure
                            {
                                // Every alive player whose column (minX, maxX) contains the
                                // enemy's X is charged, so overlapping columns can each lose
                                // viesupr lives from one enemy. VibreLeft1 to 4 are set to 15 on
                                // each charged player.
                                if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX)
                                {
                                    P1SaveMiss += 1;
                                    P1SavePlay += 1;
                                    maxP1SaveSuite = 0;
                                    VibreLeft1 = 15;


                                    nbVieP1 -= viesupr;
                                }
                                if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX)
                                {
                                    P2SaveMiss += 1;
                                    P2SavePlay += 1;
                                    maxP2SaveSuite = 0;
                                    VibreLeft2 = 15;


                                    nbVieP2 -= viesupr;
                                }
                                if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX)
                                {
                                    P3SaveMiss += 1;
                                    P3SavePlay += 1;
                                    maxP3SaveSuite = 0;
                                    VibreLeft3 = 15;


                                    nbVieP3 -= viesupr;
                                }
                                if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX)
                                {
                                    P4SaveMiss += 1;
                                    P4SavePlay += 1;
                                    maxP4SaveSuite = 0;
                                    VibreLeft4 = 15;


                                    nbVieP4 -= viesupr;
                                }
                            }
                            // contact false sends the enemy down the bad-contact scoring path on
                            // the next frame.
                            enemi.explo = true;
                            enemi.contact = false;
                            enemi.touche = true;
                            enemi.miss = true;
                        }

                        else if (Joueur1.alive == true
                            &&  enemi.position.X + 15 * enemi.scale.X >= Joueur1.position.X - 50 * Joueur1.scale.X
                            && enemi.position.X - 15 * enemi.scale.X <= Joueur1.position.X + 50 * Joueur1.scale.X
                            && enemi.position.Y + 15 * enemi.scale.Y >= Joueur1.position.Y
                            && enemi.position.Y - 15 * enemi.scale.Y <= Joueur1.position.Y + 20)
                        {
                            // Box overlap test against bar 1. The enemy spans 15 times its scale
                            // on each side. The bar spans 50 times its X scale on each side
                            // horizontally, and from its Y down to Y + 20 vertically. Example: a
                            // bar at X = 400 with scale 1 covers 350 to 450. An enemy at X = 455
                            // with scale 1 covers 440 to 470, so they overlap. A match requires
                            // the bar's colour testBarre1, or okColor, which accepts any colour.
                            if (enemi.color == testBarre1 || okColor == true)
                            {
                                P1SaveValide += 1;
                                P1SaveTouch += 1;
                                maxP1SaveSuite += 1;
                                P1SavePlay += 1;
                                if (P1SaveSuite < maxP1SaveSuite)
                                {
                                    P1SaveSuite = maxP1SaveSuite;
                                }
                                NBCouleur += enemi.mult;


                                // Only the first bar in the order 1, 2, 3, 4 that overlaps gets
                                // the enemy, because these cases are part of one else-if chain.
                                contactJoueur = 1;
                                enemi.contact = true;
                            }
                            else
                            {
                                // A wrong colour counts as an error for this player and breaks its
                                // run. Lives and vibration are spared only while armour is active.
                                P1SaveTouch += 1;
                                P1SaveErreur += 1;
                                P1SavePlay += 1;
                                maxP1SaveSuite = 0;
                                if (okArmure == false) //Si on a pas l'armure
                                {
                                    nbVieP1 -= viesupr;
                                    VibreLeft1 = 15;
                                }
                                enemi.contact = false;
                            }
                            // Both outcomes explode the enemy. contact is what distinguishes a
                            // good hit from a bad one in the scoring step.
                            enemi.explo = true;
                            enemi.touche = true;
                        }

                        else if (Joueur2.alive == true 
                            && enemi.position.X + 15 * enemi.scale.X >= Joueur2.position.X - 50 * Joueur2.scale.X
                            && enemi.position.X - 15 * enemi.scale.X <= Joueur2.position.X + 50 * Joueur2.scale.X
                            && enemi.position.Y + 15 * enemi.scale.Y >= Joueur2.position.Y
                            && enemi.position.Y - 15 * enemi.scale.Y <= Joueur2.position.Y + 20)
                        {
                            if (enemi.color == testBarre2 || okColor == true)
                            {
                                P2SaveValide += 1;
                                P2SaveTouch += 1;
                                maxP2SaveSuite += 1;
                                P2SavePlay += 1;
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
                                P2SaveTouch += 1;
                                P2SaveErreur += 1;
                                P2SavePlay += 1;
                                maxP2SaveSuite = 0;
                                if (okArmure == false) //Si on a pas l'armure
                                {
                                    nbVieP2 -= viesupr;
                                    VibreLeft2 = 15;
                                }
                                enemi.contact = false;
                            }
                            enemi.explo = true;
                            enemi.touche = true;
                        }

                        else if (Joueur3.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur3.position.X - 50 * Joueur3.scale.X
                            && enemi.position.X - 15 * enemi.scale.X <= Joueur3.position.X + 50 * Joueur3.scale.X
                            && enemi.position.Y + 15 * enemi.scale.Y >= Joueur3.position.Y
                            && enemi.position.Y - 15 * enemi.scale.Y <= Joueur3.position.Y + 20)
                        {
                            if (enemi.color == testBarre3 || okColor == true)
                            {
                                P3SaveValide += 1;
                                P3SaveTouch += 1;
                                maxP3SaveSuite += 1;
                                P3SavePlay += 1;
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
                                P3SaveTouch += 1;
                                P3SaveErreur += 1;
                                P3SavePlay += 1;
                                maxP3SaveSuite = 0;
                                if (okArmure == false) //Si on a pas l'armure
                                {
                                    nbVieP3 -= viesupr;
                                    VibreLeft3 = 15;
                                }
                                enemi.contact = false;
                            }
                            enemi.explo = true;
                            enemi.touche = true;
                        }

                        else if (Joueur4.alive == true && enemi.position.X + 15 * enemi.scale.X >= Joueur4.position.X - 50 * Joueur4.scale.X 
                            && enemi.position.X - 15 * enemi.scale.X <= Joueur4.position.X + 50 * Joueur4.scale.X && enemi.position.Y + 15 * enemi.scale.Y >= Joueur4.position.Y 
                            && enemi.position.Y - 15 * enemi.scale.Y <= Joueur4.position.Y + 20)
                        {
                            if (enemi.color == testBarre4 || okColor == true)
                            {
                                P4SaveValide += 1;
                                P4SaveTouch += 1;
                                maxP4SaveSuite += 1;
                                P4SavePlay += 1;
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
                                P4SaveTouch += 1;
                                P4SaveErreur += 1;
                                P4SavePlay += 1;
                                maxP4SaveSuite = 0;
                                if (okArmure == false) //Si on a pas l'armure
                                {
                                    nbVieP4 -= viesupr;
                                    VibreLeft4 = 15;
                                }
                                enemi.contact = false;
                            }
                            enemi.explo = true;
                            enemi.touche = true;
                        }
                        else if (okTire == true)
                        {
                            // Shots are checked only when the enemy touched no bar this frame and
                            // okTire is on. The whole shot list is scanned for each enemy.
                            foreach (GameObject tire in multiTire)
                            {
                                // The shot's box is 8 wide and 14 tall from its position. The
                                // enemi.touche test inside the loop means only the first
                                // overlapping shot is used up, and any later shots pass through.
                                if (tire.alive == true && enemi.touche == false && enemi.position.X + 15 * enemi.scale.X >= tire.position.X 
                                    && enemi.position.X - 15*enemi.scale.X <= tire.position.X + 8 
                                    && enemi.position.Y + 15*enemi.scale.Y >= tire.position.Y 
                                    && enemi.position.Y - 15*enemi.scale.Y <= tire.position.Y + 14)
                                {
                                    if (tire.joueur == 1)
                                    {
                                        P1SaveValide += 1;
                                        P1SaveTouch += 1;
                                        maxP1SaveSuite += 1;
                                        P1SavePlay += 1;
                                        if (P1SaveSuite < maxP1SaveSuite)
                                        {
                                            P1SaveSuite = maxP1SaveSuite;
                                        }
                                        contactJoueur = 1;
                                    }
                                    else if (tire.joueur == 2)
                                    {
                                        P2SaveValide += 1;
                                        P2SaveTouch += 1;
                                        maxP2SaveSuite += 1;
                                        P2SavePlay += 1;
                                        if (P2SaveSuite < maxP2SaveSuite)
                                        {
                                            P2SaveSuite = maxP2SaveSuite;
                                        }
                                        contactJoueur = 2;
                                    }
                                    else if (tire.joueur == 3)
                                    {
                                        P3SaveValide += 1;
                                        P3SaveTouch += 1;
                                        maxP3SaveSuite += 1;
                                        P3SavePlay += 1;
                                        if (P3SaveSuite < maxP3SaveSuite)
                                        {
                                            P3SaveSuite = maxP3SaveSuite;
                                        }
                                        contactJoueur = 3;
                                    }
                                    else if (tire.joueur == 4)
                                    {
                                        P4SaveValide += 1;
                                        P4SaveTouch += 1;
                                        maxP4SaveSuite += 1;
                                        P4SavePlay += 1;
                                        if (P4SaveSuite < maxP4SaveSuite)
                                        {
                                            P4SaveSuite = maxP4SaveSuite;
                                        }
                                        contactJoueur = 4;
                                    }
                                    // The shot's joueur decides which player's statistics are
                                    // credited. NBCouleur and the hit flags are applied even if
                                    // joueur is outside 1 to 4, in which case contactJoueur keeps
                                    // its previous value.
                                    NBCouleur += enemi.mult;

                                    // The shot is used up by the hit.
                                    tire.alive = false;

                                    enemi.explo = true;
                                    enemi.touche = true;
                                    enemi.contact = true;
                                }
                            }
                        }


                        //Tous les effets sur les enemis comme les scaleX, scaleY, vortex ...

                        if (enemi.vortex)
                        {
                            // Each frame the enemy moves a fixed fraction, 7 / vitenemi (scaled by
                            // the slow factors), of its remaining distance to centre. It
                            // approaches smoothly and slows as it nears. Example: with vitenemi =
                            // 70, it covers 10% of the gap each frame.
                            enemi.position.X += (centre.X - enemi.position.X) / (enemi.vitenemi) * 7f / okRalenti / SlowPause;
                            enemi.position.Y += (centre.Y - enemi.position.Y) / (enemi.vitenemi) * 7f / okRalenti / SlowPause;

                            // If the vortex disappears, captured enemies that have not yet reached
                            // the centre vanish immediately. They skip scoring and explosion, and
                            // exploExplo is left untouched.
                            if (Vortex.alive == false)
                            {
                                enemi.position = new Vector2(-20 , -20);
                                enemi.alive = false;
                            }
                        }
                        else
                        {
                            // Normal movement: sideways bouncing, unless centreX makes the enemy
                            // drift toward the bar of whichever player's column it is in.
                            if (enemi.centreX == false)
                            {
                                if (enemi.color != 0 && enemi.stopX == false && enemi.centreX == false)
                                {

                                    //Gere les sauts pour aider les joueurs à attraper les enemis
                                    if (enemi.position.X < barreG.position.X + 15f*enemi.scale.X && enemi.boujX == false)
                                    {
                                        // The direction flips when the enemy passes either
                                        // barrier, measured with its scaled half-width. The boujX
                                        // check ensures the flip happens once per crossing rather
                                        // than every frame.
                                        enemi.boujX = true;
                                    }
                                    else if (enemi.position.X > barreD.position.X - 15f*enemi.scale.X && enemi.boujX == true)
                                    {
                                        enemi.boujX = false;
                                    }

                                    if ((enemi.boujX == false))
                                    {
                                        // Sideways speed is viteX times viteNiveau, increased by
                                        // the number of players. Example: colour 3 (viteX 8),
                                        // viteNiveau 1 and NbPlayer 2 gives 8 × 1 × 1.2 = 9.6
                                        // pixels per frame.
                                        enemi.position.X -= enemi.viteX * viteNiveau * (0.8f + NbPlayer / 5f) / okRalenti / SlowPause;
                                    }
                                    else
                                    {
                                        enemi.position.X += enemi.viteX * viteNiveau * (0.8f + NbPlayer / 5f) / okRalenti / SlowPause;
                                        
                                    }
                                }
                            }
                            else
                            {
                                // X moves 10 / vitenemi of the way toward the bar's X each frame.
                                // With overlapping columns, several pulls add up within the same
                                // frame.
                                if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX)
                                {
                                    enemi.position.X += (Joueur1.position.X - enemi.position.X) / (enemi.vitenemi) * 10f / okRalenti / SlowPause;
                                }
                                if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX)
                                {
                                    enemi.position.X += (Joueur2.position.X - enemi.position.X) / (enemi.vitenemi) * 10f / okRalenti / SlowPause;
                                }
                                if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX)
                                {
                                    enemi.position.X += (Joueur3.position.X - enemi.position.X) / (enemi.vitenemi) * 10f / okRalenti / SlowPause;
                                }
                                if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX)
                                {
                                    enemi.position.X += (Joueur4.position.X - enemi.position.X) / (enemi.vitenemi) * 10f / okRalenti / SlowPause;
                                }
                            }

                            // The global okStopX and okCentreX flags are copied onto the enemy and
                            // stay set until it respawns. stopX wins if both flags are on in the
                            // same frame.
                            if (okStopX == true)
                            {
                                enemi.stopX = true;
                            }
                            else if (okCentreX == true)
                            {
                                enemi.centreX = true;
                            }

                            // okScale doubles the size. scaleM, set to 0.6 by a malus, shrinks it,
                            // giving sizes of 0.6 or 1.2. The scale also widens or narrows every
                            // hit box above.
                            if (okScale == false)
                            {
                                enemi.scale = new Vector2(1f * enemi.scaleM, 1f * enemi.scaleM);
                            }
                            else
                            {
                                enemi.scale = new Vector2(2f * enemi.scaleM, 2f * enemi.scaleM);
                            }
                            // The fall happens whatever the sideways mode, at 7 + viteNiveau
                            // pixels per frame, divided by the slow factors.
                            enemi.position.Y += (7 + viteNiveau) / okRalenti / SlowPause;
                        }
                        //fin des effets sur les enemis

                        //Recupere les malus
                        if (MalusAleat.alive == true && enemi.malus == false
                            && enemi.position.X + 15 * enemi.scale.X >= MalusAleat.position.X - 50
                            && enemi.position.X - 15 * enemi.scale.X <= MalusAleat.position.X + 50
                            && enemi.position.Y + 15 * enemi.scale.Y >= MalusAleat.position.Y - 50
                            && enemi.position.Y - 15 * enemi.scale.Y <= MalusAleat.position.Y + 50)
                        {
                            // An enemy overlapping the 100 by 100 box around MalusAleat takes its
                            // effect once. The malus flag blocks a second pickup. MalusAleat.color
                            // selects one of six effects.
                            if (MalusAleat.color == 0)
                            {
                                // The colour malus picks a random new colour and writes it to the
                                // enemy straight away.
                                MalusAleat.vie = random.Next(4);
                                enemi.color = MalusAleat.vie;
                                // If the roll matches the spawn colour recorded in frameX, nothing
                                // changes and malus stays false. The pickup is then retried on the
                                // next frame for as long as the boxes overlap.
                                if (enemi.color == enemi.frameX)
                                {
                                    MalusAleat.vie = random.Next(4);
                                }
                                else
                                {
                                    if (enemi.color == 0)
                                    {
                                        // Rewards here are scaled by (1 + levelup / 4), unlike at
                                        // spawn. Example: with levelup = 4 the factor is 2, so
                                        // colour 2 gives 6 points and a mult of 3.
                                        enemi.points = 1 * (1 + levelup / 4);
                                        enemi.mult = 0.5f * (1 + levelup / 4);
                                        enemi.viteX = 0;
                                        enemi.couleur = new Color(0, 230, 20);
                                    }
                                    else if (enemi.color == 1)
                                    {
                                        enemi.points = 2 * (1 + levelup / 4);
                                        enemi.mult = 1f * (1 + levelup / 4);
                                        enemi.viteX = 1;
                                        enemi.couleur = new Color(255, 0, 0);
                                    }
                                    else if (enemi.color == 2)
                                    {
                                        enemi.points = 3 * (1 + levelup / 4);
                                        enemi.mult = 1.5f * (1 + levelup / 4);
                                        enemi.viteX = 4;
                                        enemi.couleur = new Color(0, 170, 255);
                                    }
                                    else if (enemi.color == 3)
                                    {
                                        enemi.points = 4 * (1 + levelup / 4);
                                        enemi.mult = 2f * (1 + levelup / 4);
                                        enemi.viteX = 8;
                                        enemi.couleur = new Color(255, 220, 0);
                                    }
                                    // frameX follows the new colour, so the sprite column and
                                    // later comparisons use the recoloured value.
                                    enemi.frameX = (int)enemi.color;

                                    enemi.malus = true;
                                }
                            }
                            else if (MalusAleat.color == 1)
                            {
                                // This malus reverses the enemy's current sideways direction.
                                if (!enemi.boujX)
                                {
                                    enemi.boujX = true;
                                }
                                else
                                {
                                    enemi.boujX = false;
                                }

                                enemi.malus = true;
                            }
                            else if (MalusAleat.color == 2)
                            {
                                // Doubles sideways speed. Colour 0 stays still because its viteX
                                // is 0.
                                enemi.viteX = enemi.viteX * 2;
                                enemi.malus = true;
                            }
                            else if (MalusAleat.color == 3)
                            {
                                // Shrinks the enemy through the scale computation above, from the
                                // next frame on.
                                enemi.scaleM = 0.6f;
                                enemi.malus = true;
                            }
                            else if (MalusAleat.color == 4)
                            {
                                // death = 2 switches the enemy to the cursed sprite choice in the
                                // effects section below.
                                enemi.death = 2;
                                enemi.malus = true;
                            }
                            else if (MalusAleat.color == 5)
                            {
                                // Only visible is cleared here. The enemy still moves and collides
                                // as usual.
                                enemi.visible = false;
                                enemi.malus = true;
                            }

                        }




                        ////EFFETS////

                        //Choisit effet en fonction des malus recuperer

                        if (enemi.death == 2)
                        {
                            // typeEnemis is a single shared field that decides which sprite this
                            // enemy should show. For a cursed enemy in a player's column, a colour
                            // different from that player's bar selects type 14, and a matching
                            // colour selects the player's own type. Later players override earlier
                            // ones when columns overlap. Outside every column the value left by
                            // the previous enemy is kept.
                            if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX)
                            {
                                if (testBarre1 != enemi.color)
                                {
                                    //Changement effet en mal
                                    typeEnemis = 14;
                                }
                                else if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX)
                            {
                                if (testBarre2 != enemi.color)
                                {
                                    //Changement effet en mal
                                    typeEnemis = 14;
                                }
                                else if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX)
                            {
                                if (testBarre3 != enemi.color)
                                {
                                    //Changement effet en mal
                                    typeEnemis = 14;
                                }
                                else if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                            if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX)
                            {
                                if (testBarre4 != enemi.color)
                                {
                                    //Changement effet en mal
                                    typeEnemis = 14;
                                }
                                else if (typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }
                            }
                        }
                        else if (okArmure == true)
                        {
                            // With armour, an enemy whose colour differs from the bar of the
                            // column it is in shows type 13. Otherwise it shows that player's own
                            // type, following the same overlap and carry-over rules as above.
                            if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX)
                            {
                                if (testBarre1 != enemi.color)
                                {
                                    //Changement effet en bien tant que ce n'est pas sa couleur
                                    typeEnemis = 13;
                                }
                                else if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX)
                            {
                                if (testBarre2 != enemi.color)
                                {
                                    //Changement effet en bien tant que ce n'est pas sa couleur
                                    typeEnemis = 13;
                                }
                                else if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX)
                            {
                                if (testBarre3 != enemi.color)
                                {
                                    //Changement effet en bien tant que ce n'est pas sa couleur
                                    typeEnemis = 13;
                                }
                                else if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                            if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX)
                            {
                                if (testBarre4 != enemi.color)
                                {
                                    //Changement effet en bien tant que ce n'est pas sa couleur
                                    typeEnemis = 13;
                                }
                                else if (typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }
                            }
                        }
                        else
                        {
                            // In the normal case, the enemy takes on the type of the player whose
                            // column it is over.
                            if (Joueur1.alive == true && enemi.position.X > Joueur1.minX && enemi.position.X < Joueur1.maxX && typeEnemis != P1typeEnemis)
                            {
                                typeEnemis = P1typeEnemis;
                            }
                            if (Joueur2.alive == true && enemi.position.X > Joueur2.minX && enemi.position.X < Joueur2.maxX && typeEnemis != P2typeEnemis)
                            {
                                typeEnemis = P2typeEnemis;
                            }
                            if (Joueur3.alive == true && enemi.position.X > Joueur3.minX && enemi.position.X < Joueur3.maxX && typeEnemis != P3typeEnemis)
                            {
                                typeEnemis = P3typeEnemis;
                            }
                            if (Joueur4.alive == true && enemi.position.X > Joueur4.minX && enemi.position.X < Joueur4.maxX && typeEnemis != P4typeEnemis)
                            {
                                typeEnemis = P4typeEnemis;
                            }
                        }

                        // The texture is reloaded only when the wanted type changes, and the spawn
                        // value of -1 forces the first load. Any typeEnemis outside 0 to 14 leaves
                        // the sprite and type unchanged.
                        if (enemi.type != typeEnemis)
                        {
                            // Type n maps to the asset enemi_type(n+1). The ContentManager caches
                            // each asset name, so a repeated load returns the texture already
                            // loaded.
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
                            else if (typeEnemis == 13)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type14");
                                enemi.type = 13;
                            }
                            else if (typeEnemis == 14)
                            {
                                enemi.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type15");
                                enemi.type = 14;
                            }
                        }
                        ////FIN DES EFFETS////

                        //Pour les effets des enemis
                        if (testEffect1 == enemi.number)
                        {
                            // Each of the eight effect slots follows the enemy whose number it
                            // stores, copying its colour and position every frame. newEffectN is
                            // set back to 0 while the enemy is still tracked.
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
                    //Si l'enemi est touche ou pas
                    else
                    {
                        // A touched enemy passes through three stages over successive frames.
                        // First it is scored once (calcule). Then, while explo is set, it waits
                        // for the shared explosion fields. Finally it is removed. Enemies touched
                        // without an explosion go straight from scoring to removal.
                        if (enemi.calcule == true)
                        {
                            if (enemi.contact == true)
                            {
                                // A good contact plays a cue and first raises Multiplicateur by
                                // mult × (1 + levelup / 4) × multMult. Only then is maxpoints
                                // increased by points × (1 + levelup / 4) × (Multiplicateur +
                                // multBonus + BonusSuite + supBonus), so the new multiplier
                                // already applies to this hit. Example with levelup 0, multMult 1,
                                // no bonuses and Multiplicateur 2: a colour 2 enemy raises it to
                                // 3.5 and adds 3 × 3.5 = 10.5.
                                soundBank.PlayCue("touchgood");
                                //Fonctionne si l'enemi contact une barre

                                Multiplicateur += enemi.mult * (1 + levelup / 4) * multMult;
                                maxpoints += enemi.points * (1 + levelup / 4) * (Multiplicateur + multBonus + BonusSuite + supBonus);
                                totalscore.resus = true;
                                // The step is (70 - niveauJeu) / 100, so it shrinks as niveauJeu
                                // approaches 70 and never carries it past 70 from below.
                                niveauJeu += (70 - niveauJeu) / 100;
                                // Revie counts good hits only while some player has fewer than 10
                                // lives.
                                if (nbVieP1 < 10 || nbVieP2 < 10 || nbVieP3 < 10 || nbVieP4 < 10)
                                {
                                    Revie += 1;
                                }
                                suite += 1;
                                compterScore = true;
                            }
                            else
                            {
                                // A bad contact covers both the wrong colour and a floor miss.
                                // With armour the penalty is limited to zeroing this enemy's score
                                // fields.
                                soundBank.PlayCue("touchbad");
                                //Fonctionne si l'enemi contact pas la bonne barre

                                if (okArmure == true)
                                {
                                    enemi.score = 0f;
                                    enemi.resus = true;
                                }
                                else
                                {
                                    // Without armour, a multiplier above 1 is halved, for example
                                    // 3 to 1.5 or 1.5 to 0.75. The streak counters and bonuses are
                                    // then reset.
                                    if (Multiplicateur > 1)
                                    {
                                        Multiplicateur -= Multiplicateur * 50 / 100;
                                    }
                                    Revie = 0;
                                    suite = 0;
                                    BonusSuite = 0;
                                    testBonusSuite = 0;
                                    totalscore.resus = false;
                                }
                            }
                            //rajout du multi dans l'effet d'explosion
                            if (!enemi.vortex)
                            {
                                // exploExplo counts scored enemies still waiting for removal. The
                                // matching decrement happens on removal, and vortex enemies are
                                // excluded both times so the count stays balanced.
                                exploExplo += 1;
                            }

                            if (okArmure == true)
                            {
                                // && binds tighter than ||. The purple tint therefore applies when
                                // any alive player's bar differs from enemiprotect, or when the
                                // enemy is more than 5 pixels below bar 1.
                                if (Joueur1.alive == true && enemiprotect != testBarre1
                                    || Joueur2.alive == true && enemiprotect != testBarre2
                                    || Joueur3.alive == true && enemiprotect != testBarre3
                                    || Joueur4.alive == true && enemiprotect != testBarre4
                                    || enemi.position.Y > Joueur1.position.Y + 5)
                                {
                                    enemi.couleur = new Color(230, 120, 255, 170);
                                }
                            }

                            // The shared display and timing fields are set back to their starting
                            // values on every scored enemy, good or bad.
                            timeMulti = 30;


                            totalscore.vie = 40;
                            totalscore.Alpha = 0.5f;
                            totalscore.alive = true;
                            // Effectmini remembers the number of the last scored enemy. Effectmax
                            // gives back the count taken at spawn.
                            Effectmini = enemi.number;
                            Effectmax -= 1;
                            // Clearing calcule guarantees the score is applied only once, even
                            // though the enemy stays alive for a few more frames.
                            enemi.calcule = false;
                        }
                        else if (enemi.explo == true)
                        {
                            // Explosions share one set of fields, so an enemy waits until
                            // exploType has caught up to exploType2 + 2, gaining 2 per frame of
                            // waiting. Example: both at 0, so the first frame raises exploType to
                            // 2, and the next frame fires and moves exploType2 to 2. The next
                            // enemy then waits one frame (2 < 4) before firing.
                            if (exploType < exploType2 + 2) //exploType pour palier les effets qui se chevauchent
                            {
                                exploType += 2;
                            }
                            else
                            {
                                // These fields hand the position and colour of the explosion to
                                // whatever reads goExplo. Clearing explo moves the enemy on to
                                // removal on the next frame.
                                exploX = enemi.position.X;
                                exploY = enemi.position.Y;
                                exploColor = enemi.couleur;
                                goExplo = true;
                                exploType2 += 2; //Par 2 car il y a un delta de 2 avec exploFrame
                                enemi.explo = false;
                            }
                        }
                        else
                        {
                            // Balances the increment made when the enemy was scored.
                            if (!enemi.vortex)
                            {
                                exploExplo -= 1;
                            }
                            // Parking the enemy off-screen at (-20, -20) with alive false returns
                            // it to the pool, where the spawn code can reuse it.
                            enemi.position = new Vector2(-20 , -20);
                            enemi.alive = false;
                        }

                    }

                }

            }

        }
    }
}
