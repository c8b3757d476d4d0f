/*
 * Runs one frame of the memory-survival enemy logic, spawning, moving, scoring and retiring the
 * enemies in multienemi. A round has two phases selected by memoryVisible: first TotalMemoire
 * coloured enemies are shown one at a time, each tagged with its order number in NbMemoire. After
 * all of them are resolved, the same enemies are replayed in that order, and those whose order
 * exceeds SurvieMemoire are drawn in one masked colour. The timeenemi countdown and the newCrea
 * flag allow at most one spawn per gap, while OldMemoire and EnemiTotal count what is still
 * outstanding in each phase. Each live enemy falls until it passes the bottom or overlaps a player
 * bar, is scored once through its calcule flag, hands its explosion to the shared explo fields,
 * and is parked off screen; when a replay enemy is retired with EnemiTotal at zero, the next round
 * starts with one more enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game

    {

        /// <summary>
        /// Meant to be called once per frame. Every counter it changes is a shared field of the
        /// game, so the order of enemies in multienemi decides which dead enemy is reused first
        /// when a spawn is due.
        /// </summary>
        public void UpdateEnemiSMemoire()

        {
            //---------------------------------------------Couleurs Enemis-------------------------------------------

            if (!newCrea)
            {
                // Spawn gap: while no spawn is pending, timeenemi falls by 1/SlowPause per call,
                // so with SlowPause 1 a gap of 45 lasts 45 calls. Once it reaches zero, newCrea
                // allows one spawn, and that spawn resets the timer to 45 and clears newCrea
                // again.
                if (timeenemi <= 0.0f)
                {
                    newCrea = true;
                }
                else
                {
                    timeenemi -= 1.0f / SlowPause;
                }
            }

            // Spawning, movement and resolution share this single pass, so an enemy spawned here
            // is also moved further down in the same call.
            foreach (GameObject Enemi in multienemi)

            {
                // Only spawning is gated by okPause and chronoLevel; the live-enemy block below
                // runs whatever their values.
                if (okPause == false)
                {
                    if (chronoLevel <= 0.0f)
                    {
                        // memoryVisible selects the phase: true while the sequence is being shown,
                        // false while it is being replayed.
                        if (memoryVisible == true)
                        {
                            // NbMemoire counts the enemies shown so far this round; once it
                            // reaches TotalMemoire, no further shown enemy is created.
                            if (NbMemoire < TotalMemoire)
                            {


                                // A reusable slot must be dead and have no memory tag, because
                                // dead enemies that still have memoire set hold the sequence that
                                // is waiting to be replayed.
                                if (newCrea == true && Enemi.alive == false && Enemi.memoire == false)
                                {


                                    // The spawn X is a random offset in [0, EnemiD) from the lane
                                    // edge at barreG plus 17.5; the same band serves below as the
                                    // bounce limits for sideways drift.
                                    Enemi.position.X = barreG.position.X + 17.5f + random.Next((int)EnemiD);
                                    Enemi.position.Y = -10;

                                    // A colour is rolled only when this slot has not yet been
                                    // given the current order number, so a slot tried again for
                                    // the same ordreMemoire keeps its colour. random.Next(4)
                                    // yields 0 to 3.
                                    if (Enemi.NbMemoire != ordreMemoire)
                                    {
                                        Enemi.color = random.Next(4);
                                        Enemi.NbMemoire = ordreMemoire;
                                    }

                                    // OldColor counts how many times in a row the same colour came
                                    // up. Example: colours 2, 2, 2, 2 give OldColor 0, 1, 2, 3, so
                                    // the fourth one is refused by the check below.
                                    if (TestOldColor == Enemi.color)
                                    {
                                        OldColor++;
                                    }
                                    else
                                    {
                                        OldColor = 0;
                                        TestOldColor = Enemi.color;
                                    }

                                    // Once the run reaches three repeats, the slot is left dead
                                    // and newCrea stays true, so the spawn is tried again on
                                    // another candidate or on a later call.
                                    if (OldColor < 3)
                                    {

                                        // boujaleat picks the first sideways direction with even
                                        // odds: 0 sets boujX, which moves the enemy toward larger
                                        // X, and 1 clears it.
                                        Enemi.boujaleat = random.Next(2);


                                        if (Enemi.boujaleat == 0)
                                        {
                                            Enemi.boujX = true;
                                        }
                                        else
                                        {
                                            Enemi.boujX = false;
                                        }

                                        //-----Enemi gris-->memory--->Enemi vert / rouge /bleu ou jaune !

                                        Enemi.type = -1.0f;


                                        // Colour table: colour 0 gives 1 point, multiplier 0.5 and
                                        // no sideways speed; colour 1 gives 2, 1 and speed 1;
                                        // colour 2 gives 3, 1.5 and speed 4; colour 3 gives 4, 2
                                        // and speed 8. Type is set to -1 just above, so it differs
                                        // from every typeEnemis value and forces a sprite load on
                                        // the first live frame.
                                        if (Enemi.color == 0)
                                        {
                                            Enemi.points = 1;
                                            Enemi.mult = 0.5f;
                                            //--------------Test de la vitesse en relation avec la couleur-------------

                                            Enemi.viteX = 0;

                                            Enemi.couleur = new Color(0, 230, 20);
                                           
                                        }
                                        else if (Enemi.color == 1)

                                        {
                                            Enemi.points = 2;
                                            Enemi.mult = 1;
                                            //--------------Test de la vitesse en relation avec la couleur-------------
                                            Enemi.viteX = 1;

                                            Enemi.couleur = new Color(255, 0, 0);
                                        }
                                        else if (Enemi.color == 2)

                                        {
                                            Enemi.points = 3;
                                            Enemi.mult = 1.5f;
                                            //--------------Test de la vitesse en relation avec la couleur-------------
                                            Enemi.viteX = 4;
                                            Enemi.couleur = new Color(0, 170, 255);
                                        }
                                        else if (Enemi.color == 3)


                                        {
                                            Enemi.points = 4;
                                            Enemi.mult = 2;
                                            //--------------Test de la vitesse en relation avec la couleur-------------

                                            Enemi.viteX = 8;

                                            Enemi.couleur = new Color(255, 220, 0);
                                        }

                                        // frameX picks the sprite frame that matches the colour
                                        // index.
                                        Enemi.frameX = (int)Enemi.color;

                                        Enemi.scale = new Vector2(1.0f, 1.0f);
                                        Enemi.calcule = true;
                                        // NBenemi only grows, giving each spawn a distinct number
                                        // that the effect slots and Effectmini match against.
                                        // Effectmax counts enemies spawned and not yet scored, and
                                        // scoring takes one back off.
                                        NBenemi += 1;
                                        Effectmax += 1;
                                        Enemi.number = NBenemi;
                                        Enemi.effect = 1.0f;
                                        Enemi.touche = false;
                                        Enemi.miss = false;
                                        Enemi.visible = true;
                                        Enemi.enjeu = false;
                                        Enemi.explo = false;

                                        // Each colour has its own creation cue in the sound bank.
                                        if (Enemi.color == 0)
                                        {
                                            soundBank.PlayCue("crea_2");
                                        }
                                        else if (Enemi.color == 1)
                                        {
                                            soundBank.PlayCue("crea_3");
                                        }
                                        else if (Enemi.color == 2)
                                        {
                                            soundBank.PlayCue("crea_1");
                                        }
                                        else if (Enemi.color == 3)
                                        {
                                            soundBank.PlayCue("crea_4");
                                        }
                                        // Setting memoire marks the enemy as part of the sequence.
                                        // It stays set after the enemy dies, so the replay phase
                                        // can find it again by its NbMemoire order.
                                        Enemi.memoire = true;
                                        Enemi.alive = true;

                                        //-------------Le premier est Créé !! Suivants si Vu -------------
                                        ordreMemoire += 1;
                                        // ordreMemoire is the order number to hand out next.
                                        // Resetting the timer and clearing newCrea enforce the
                                        // 45-step gap before the next shown enemy.
                                        NbMemoire += 1;
                                        timeenemi = 45.0f;
                                        newCrea = false;
                                    }
                                }

                            }
                            else

                            {
                                // OldMemoire starts each round equal to TotalMemoire and drops as
                                // each shown enemy is resolved, so zero means every shown enemy
                                // has been caught or missed. Only then does the replay phase
                                // start, with ordreMemoire reset so the replay begins at order 0.
                                if (OldMemoire == 0)
                                {
                                    newCrea = false;
                                    ordreMemoire = 0;
                                    memoryVisible = false;
                                }

                            }
                        }
                        else
                        {
                            // Replay spawn: reuses the dead enemy still tagged memoire whose
                            // stored order equals ordreMemoire, so the sequence returns in the
                            // order it was shown. In this phase OldMemoire counts replayed
                            // enemies, and the replay stops once it equals NbMemoire.
                            if ((OldMemoire < (NbMemoire)) && (newCrea == true) && (Enemi.alive == false) && (Enemi.memoire == true) && (Enemi.NbMemoire == ordreMemoire))
                            {
                                // Enemies whose order is above SurvieMemoire get a single purple
                                // tint, the memory sprite and frame 0, so their colour is not
                                // shown; lower orders keep their look. Example: with SurvieMemoire
                                // 1, orders 0 and 1 stay visible and orders 2 onward are masked.
                                // The colour index itself is unchanged and still decides scoring.
                                if (Enemi.NbMemoire > SurvieMemoire)
                                {
                                    Enemi.couleur = new Color(170, 110, 190);
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_Memoire");
                                    Enemi.frameX = 0;
                                }
                                // Every replayed enemy plays the malus cue, masked or not, and
                                // then has type, scale, flags and numbering reset as for a shown
                                // enemy.
                                soundBank.PlayCue("malus");
                                Enemi.type = -1.0f;
                                Enemi.scale = new Vector2(1.0f, 1.0f);
                                // calcule arms the one-time scoring step, and the fresh number
                                // keeps effect-slot matching apart from the enemy's earlier life.
                                Enemi.calcule = true;
                                NBenemi += 1;
                                Effectmax += 1;
                                Enemi.number = NBenemi;
                                Enemi.effect = 1.0f;
                                Enemi.touche = false;
                                Enemi.miss = false;
                                Enemi.visible = true;
                                Enemi.enjeu = false;
                                Enemi.explo = false;

                                Enemi.visible = true;

                                Enemi.touche = false;
                                // A replayed enemy appears at a new random X within the lane, not
                                // where it appeared when shown.
                                Enemi.position.X = barreG.position.X + 17.5f + random.Next((int)EnemiD);
                                Enemi.position.Y = -10;
                                // Clearing memoire makes it a replay enemy: it falls faster, does
                                // not drift sideways, keeps its current sprite, and when resolved
                                // counts against EnemiTotal instead of OldMemoire.
                                Enemi.memoire = false;
                                Enemi.alive = true;
                                ordreMemoire += 1;
                                // EnemiTotal counts replay enemies spawned and not yet scored; the
                                // round-end check reads it when a replay enemy is retired.
                                EnemiTotal += 1;
                                OldMemoire += 1;
                                timeenemi = 45.0f;
                                newCrea = false;

                            }
                        }
                    }

                }




                //------------------------------------Enemi bien vivant dans l'univers----------


                if (Enemi.alive == true)

                {



                    // touche false means the enemy is still falling and unresolved. Once touche is
                    // set, the else branch runs scoring, explosion and retirement over the
                    // following calls, one step per call.
                    if (Enemi.touche == false)
                    {

                        //-------------------MISS---------------



                        if (Enemi.position.Y > graphics.PreferredBackBufferHeight - 20)
                        {


                            // Passing 20 pixels above the bottom of the back buffer is a miss,
                            // charged to each living player whose minX to maxX zone strictly
                            // contains the X, so an X exactly on a zone edge charges nobody. This
                            // test comes before the bar collisions, so a miss wins if both hold in
                            // the same frame.
                            if (Joueur1.alive == true)
                            {
                                if (Enemi.position.X > Joueur1.minX && Enemi.position.X < Joueur1.maxX)
                                {
                                    // A miss counts as a play, breaks the player's current streak,
                                    // starts a 15-step vibration and removes viesupr lives.
                                    P1SaveMiss += 1;
                                    P1SavePlay += 1;
                                    maxP1SaveSuite = 0;
                                    VibreLeft1 = 15.0f;


                                    nbVieP1 -= viesupr;
                                }
                            }


                            // Players 2 to 4 are tested independently of player 1, so each living
                            // player whose zone contains the X is charged.
                            if (Joueur2.alive == true)
                            {
                                if (Enemi.position.X > Joueur2.minX && Enemi.position.X < Joueur2.maxX)
                                {
                                    P2SaveMiss += 1;
                                    P2SavePlay += 1;
                                    maxP2SaveSuite = 0;
                                    VibreLeft2 = 15.0f;
                                    nbVieP2 -= viesupr;
                                }
                            }
                            if (Joueur3.alive == true)
                            {
                                if (Enemi.position.X > Joueur3.minX && Enemi.position.X < Joueur3.maxX)
                                {
                                    P3SaveMiss += 1;
                                    P3SavePlay += 1;
                                    maxP3SaveSuite = 0;
                                    VibreLeft3 = 15.0f;
                                    nbVieP3 -= viesupr;
                                }
                            }
                            if (Joueur4.alive == true)
                            {
                                if (Enemi.position.X > Joueur4.minX && Enemi.position.X < Joueur4.maxX)
                                {
                                    P4SaveMiss += 1;
                                    P4SavePlay += 1;
                                    maxP4SaveSuite = 0;
                                    VibreLeft4 = 15.0f;
                                    nbVieP4 -= viesupr;
                                }
                            }


                            // contact false sends the miss through the bad-scoring branch on the
                            // next call.
                            Enemi.explo = true;
                            Enemi.contact = false;
                            Enemi.touche = true;
                            Enemi.miss = true;


                        }
                        else if (Joueur1.alive == true &&
                          Enemi.position.X + (15 * Enemi.scale.X) >= Joueur1.position.X - (50 * Joueur1.scale.X)
                          && Enemi.position.X - (15 * Enemi.scale.X) <= Joueur1.position.X + (50 * Joueur1.scale.X)
                          && Enemi.position.Y + (15 * Enemi.scale.Y) >= Joueur1.position.Y
                          && Enemi.position.Y - (15 * Enemi.scale.Y) <= Joueur1.position.Y + 20)
                        {

                            //-------------------JOUEUR 1 TOUCHE--------------


                            if (Enemi.color == testBarre1 || okColor == true)
                            {
                                //------------------------------GOOD--------------------------
                                P1SaveValide += 1;
                                // Reached when the enemy box, 15 times its scale around its
                                // position, overlaps player 1's bar box, 50 times the bar scale on
                                // each side and from position.Y to 20 below. Example: a bar at X
                                // 400 and an enemy with scale 1 overlap for enemy X from 335 to
                                // 465. The catch is good if the colour equals testBarre1 or
                                // okColor is set.
                                P1SaveTouch += 1;
                                maxP1SaveSuite += 1;
                                P1SavePlay += 1;

                                // P1SaveSuite keeps the best streak reached and is raised whenever
                                // the running streak maxP1SaveSuite passes it.
                                if (P1SaveSuite < maxP1SaveSuite)
                                {
                                    P1SaveSuite = maxP1SaveSuite;
                                }

                                //------------------Le mult multiplicateur du Joueur 1------------

                                NBCouleur += Enemi.mult;

                                // contactJoueur records which player made the last good catch;
                                // contact true selects the good-scoring branch on the next call.
                                contactJoueur = 1;
                                Enemi.contact = true;

                            }
                            else
                            {
                                //------------------------------BAD--------------------------
                                P1SaveTouch += 1;


                                // A wrong colour counts as a touch, but it also costs viesupr
                                // lives like a miss and resets the streak.
                                P1SaveErreur += 1;
                                P1SavePlay += 1;

                                //------Reset de la super suite---------------------------------------
                                maxP1SaveSuite = 0;


                                nbVieP1 -= viesupr;

                                VibreLeft1 = 15.0f;
                                Enemi.contact = false;


                            }

                            // The tests form an else-if chain, so an enemy that overlaps two bars
                            // is resolved against the lowest-numbered living player only.
                            Enemi.explo = true;
                            Enemi.touche = true;

                        }

                        else if (Joueur2.alive == true &&
                         Enemi.position.X + (15 * Enemi.scale.X) >= Joueur2.position.X - (50 * Joueur2.scale.X)
                          && Enemi.position.X - (15 * Enemi.scale.X) <= Joueur2.position.X + (50 * Joueur2.scale.X)
                          && Enemi.position.Y + (15 * Enemi.scale.Y) >= Joueur2.position.Y
                          && Enemi.position.Y - (15 * Enemi.scale.Y) <= Joueur2.position.Y + 20)
                        {


                            // Players 2 to 4 repeat player 1's rules, each with its own bar
                            // colour, counters, vibration and life total.
                            if (Enemi.color == testBarre2 || okColor == true)
                            {
                                //------------------------------GOOD--------------------------
                                P2SaveValide += 1;
                                P2SaveTouch += 1;
                                maxP2SaveSuite += 1;
                                P2SavePlay += 1;

                                if (P2SaveSuite < maxP2SaveSuite)
                                {
                                    P2SaveSuite = maxP2SaveSuite;
                                }
                                contactJoueur = 2;
                                NBCouleur += Enemi.mult;

                                Enemi.contact = true;

                            }
                            else
                            {
                                //------------------------------BAD--------------------------
                                P2SaveTouch += 1;


                                P2SaveErreur += 1;

                                P2SavePlay += 1;
                                //------Reset de la super suite---------------------------------------
                                maxP2SaveSuite = 0;
                                nbVieP2 -= viesupr;

                                VibreLeft2 = 15.0f;
                                Enemi.contact = false;


                            }

                            Enemi.explo = true;
                            Enemi.touche = true;

                        }
                        else if (Joueur3.alive == true &&
                         Enemi.position.X + (15 * Enemi.scale.X) >= Joueur3.position.X - (50 * Joueur3.scale.X)
                          && Enemi.position.X - (15 * Enemi.scale.X) <= Joueur3.position.X + (50 * Joueur3.scale.X)
                          && Enemi.position.Y + (15 * Enemi.scale.Y) >= Joueur3.position.Y
                          && Enemi.position.Y - (15 * Enemi.scale.Y) <= Joueur3.position.Y + 20)
                        {





                            if (Enemi.color == testBarre3 || okColor == true)
                            {
                                //------------------------------GOOD--------------------------
                                P3SaveValide += 1;
                                P3SaveTouch += 1;
                                maxP3SaveSuite += 1;
                                P3SavePlay += 1;

                                if (P3SaveSuite < maxP3SaveSuite)
                                {
                                    P3SaveSuite = maxP3SaveSuite;
                                }
                                contactJoueur = 3;
                                NBCouleur += Enemi.mult;

                                Enemi.contact = true;

                            }
                            else
                            {
                                //------------------------------BAD--------------------------
                                P3SaveTouch += 1;


                                P3SaveErreur += 1;

                                P3SavePlay += 1;
                                //------Reset de la super suite---------------------------------------
                                maxP3SaveSuite = 0;


                                nbVieP3 -= viesupr;

                                VibreLeft3 = 15.0f;
                                Enemi.contact = false;


                            }

                            Enemi.explo = true;
                            Enemi.touche = true;

                        }
                        else if (Joueur4.alive == true &&
                        Enemi.position.X + (15 * Enemi.scale.X) >= Joueur4.position.X - (50 * Joueur4.scale.X)
                         && Enemi.position.X - (15 * Enemi.scale.X) <= Joueur4.position.X + (50 * Joueur4.scale.X)
                         && Enemi.position.Y + (15 * Enemi.scale.Y) >= Joueur4.position.Y
                         && Enemi.position.Y - (15 * Enemi.scale.Y) <= Joueur4.position.Y + 20)
                        {

                            if (Enemi.color == testBarre4 || okColor == true)
                            {
                                //------------------------------GOOD--------------------------
                                P4SaveValide += 1;
                                P4SaveTouch += 1;
                                maxP4SaveSuite += 1;
                                P4SavePlay += 1;

                                if (P4SaveSuite < maxP4SaveSuite)
                                {
                                    P4SaveSuite = maxP4SaveSuite;
                                }
                                contactJoueur = 4;
                                NBCouleur += Enemi.mult;

                                Enemi.contact = true;

                            }
                            else
                            {
                                //------------------------------BAD--------------------------
                                P4SaveTouch += 1;


                                P4SaveErreur += 1;

                                P4SavePlay += 1;

                                //------Reset de la super suite---------------------------------------
                                maxP4SaveSuite = 0;


                                nbVieP4 -= viesupr;

                                VibreLeft4 = 15.0f;
                                Enemi.contact = false;


                            }

                            Enemi.explo = true;
                            Enemi.touche = true;

                        }


                        //------------------------------------Erratique-----------
                        if (Enemi.color != 0)
                        {
                            // Sideways drift applies only to shown enemies with a non-zero colour,
                            // since colour 0 has speed 0; replay enemies fall straight down.
                            if (Enemi.memoire == true)
                            {
                                // Bounce: past the left lane edge, boujX is forced true; past the
                                // right edge, at EnemiD further, it is forced false. This keeps
                                // the drift inside the spawn band plus at most one step.
                                if (Enemi.position.X < barreG.position.X + 17.5f)
                                {
                                    if (Enemi.boujX == false)
                                    {
                                        Enemi.boujX = true;
                                    }
                                }
                                else if (Enemi.position.X > barreG.position.X + 17.5f + EnemiD)
                                {
                                    if (Enemi.boujX == true)
                                    {
                                        Enemi.boujX = false;
                                    }
                                }

                                if (Enemi.boujX == false)
                                {
                                    // Drift per step is viteX scaled by viteNiveau and by a
                                    // player-count factor, and divided by SlowPause like every
                                    // other movement here.
                                    Enemi.position.X -= ((Enemi.viteX * viteNiveau)) * (0.8f + (NbPlayer / 5)) / SlowPause;
                                }
                                else
                                {
                                    Enemi.position.X += ((Enemi.viteX * viteNiveau)) * (0.8f + (NbPlayer / 5)) / SlowPause;
                                }
                            }
                        }
                        //------------------------------------Vitesse et Sprite-----------
                        if (Enemi.memoire == true)
                        {
                            // Shown enemies fall 5 units per step and replayed ones fall 7, both
                            // divided by SlowPause.
                            Enemi.position.Y += 5 / SlowPause;
                        }
                        else
                        {
                            Enemi.position.Y += 7 / SlowPause;
                        }


                        if (Enemi.memoire == true)
                        {
                            // For shown enemies, the sprite style follows the player whose zone
                            // the enemy is over. The lane is split at barreMulti1 to barreMulti3,
                            // each 2.5 to the left, and typeEnemis takes that player's style
                            // value. An X exactly on a split leaves typeEnemis as it was, and
                            // because typeEnemis is one shared field, it carries over from the
                            // previous enemy.
                            if (NbPlayer == 1)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (NbPlayer == 2)
                            {
                                if (Enemi.position.X < barreMulti1.position.X - 2.5f)
                                {
                                    if (typeEnemis != P1typeEnemis)
                                    {
                                        typeEnemis = P1typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti1.position.X - 2.5f && typeEnemis != P2typeEnemis)
                                {

                                    typeEnemis = P2typeEnemis;

                                }
                            }
                            else if (NbPlayer == 3)
                            {
                                if (Enemi.position.X < barreMulti1.position.X - 2.5f)
                                {
                                    if (typeEnemis != P1typeEnemis)
                                    {
                                        typeEnemis = P1typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti1.position.X - 2.5f && Enemi.position.X < barreMulti2.position.X - 2.5f)
                                {
                                    if (typeEnemis != P2typeEnemis)
                                    {
                                        typeEnemis = P2typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti2.position.X - 2.5f && typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }



                            }
                            else if (NbPlayer == 4)
                            {
                                if (Enemi.position.X < barreMulti1.position.X - 2.5f)
                                {
                                    if (typeEnemis != P1typeEnemis)
                                    {
                                        typeEnemis = P1typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti1.position.X - 2.5f && Enemi.position.X < barreMulti2.position.X - 2.5f)
                                {
                                    if (typeEnemis != P2typeEnemis)
                                    {
                                        typeEnemis = P2typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti2.position.X - 2.5f && Enemi.position.X < barreMulti3.position.X - 2.5f)
                                {
                                    if (typeEnemis != P3typeEnemis)
                                    {
                                        typeEnemis = P3typeEnemis;
                                    }
                                }
                                else if (Enemi.position.X > barreMulti3.position.X - 2.5f && typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }


                            }


                            // The texture is reloaded only when the enemy's style changes,
                            // including the first live frame, because type starts at -1. Style n
                            // loads asset enemi_type(n+1); a value outside 0 to 12 loads nothing
                            // and leaves type unchanged.
                            if (Enemi.type != typeEnemis)
                            {
                                if (typeEnemis == 0)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                                    Enemi.type = 0;
                                }
                                else if (typeEnemis == 1)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                                    Enemi.type = 1;
                                }
                                else if (typeEnemis == 2)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                                    Enemi.type = 2;
                                }
                                else if (typeEnemis == 3)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                                    Enemi.type = 3;
                                }
                                else if (typeEnemis == 4)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                                    Enemi.type = 4;
                                }
                                else if (typeEnemis == 5)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                                    Enemi.type = 5;
                                }
                                else if (typeEnemis == 6)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                                    Enemi.type = 6;
                                }
                                else if (typeEnemis == 7)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                                    Enemi.type = 7;
                                }
                                else if (typeEnemis == 8)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                                    Enemi.type = 8;
                                }
                                else if (typeEnemis == 9)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                                    Enemi.type = 9;
                                }
                                else if (typeEnemis == 10)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                                    Enemi.type = 10;
                                }
                                else if (typeEnemis == 11)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                                    Enemi.type = 11;
                                }
                                else if (typeEnemis == 12)
                                {
                                    Enemi.sprite = this.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                                    Enemi.type = 12;
                                }
                            }
                        }



                        //------------------------------EFFECT BARRE!-------------------

                        if (testEffect1 == Enemi.number)
                        {
                            // Eight effect slots follow enemies by number. While testEffect1 holds
                            // this enemy's number, the slot copies its colour and position every
                            // frame, sets effectMemoire1 true only for replay enemies, and resets
                            // newEffect1 to 0.
                            if (Enemi.memoire == true)
                            {
                                effectMemoire1 = false;
                            }
                            else
                            {
                                effectMemoire1 = true;
                            }
                            effectColor1 = Enemi.couleur;
                            effectX1 = Enemi.position.X;
                            effectY1 = Enemi.position.Y;
                            newEffect1 = 0;
                        }

                        // Slots 2 to 8 follow the same rule, each with its own fields.
                        if (testEffect2 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire2 = false;
                            }
                            else
                            {
                                effectMemoire2 = true;
                            }
                            effectColor2 = Enemi.couleur;
                            effectX2 = Enemi.position.X;
                            effectY2 = Enemi.position.Y;
                            newEffect2 = 0;
                        }

                        if (testEffect3 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire3 = false;
                            }
                            else
                            {
                                effectMemoire3 = true;
                            }
                            effectColor3 = Enemi.couleur;
                            effectX3 = Enemi.position.X;
                            effectY3 = Enemi.position.Y;
                            newEffect3 = 0;
                        }

                        if (testEffect4 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire4 = false;
                            }
                            else
                            {
                                effectMemoire4 = true;
                            }
                            effectColor4 = Enemi.couleur;
                            effectX4 = Enemi.position.X;
                            effectY4 = Enemi.position.Y;
                            newEffect4 = 0;
                        }

                        if (testEffect5 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire5 = false;
                            }
                            else
                            {
                                effectMemoire5 = true;
                            }
                            effectColor5 = Enemi.couleur;
                            effectX5 = Enemi.position.X;
                            effectY5 = Enemi.position.Y;
                            newEffect5 = 0;
                        }

                        if (testEffect6 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire6 = false;
                            }
                            else
                            {
                                effectMemoire6 = true;
                            }
                            effectColor6 = Enemi.couleur;
                            effectX6 = Enemi.position.X;
                            effectY6 = Enemi.position.Y;
                            newEffect6 = 0;
                        }

                        if (testEffect7 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire7 = false;
                            }
                            else
                            {
                                effectMemoire7 = true;
                            }
                            effectColor7 = Enemi.couleur;
                            effectX7 = Enemi.position.X;
                            effectY7 = Enemi.position.Y;
                            newEffect7 = 0;
                        }

                        if (testEffect8 == Enemi.number)
                        {
                            if (Enemi.memoire == true)
                            {
                                effectMemoire8 = false;
                            }
                            else
                            {
                                effectMemoire8 = true;
                            }
                            effectColor8 = Enemi.couleur;
                            effectX8 = Enemi.position.X;
                            effectY8 = Enemi.position.Y;
                            newEffect8 = 0;
                        }
                    }
                    else
                    {
                        //------------------------TOUCHE : EFFECT BARRE---------------------------


                        if (Enemi.calcule == true)
                        {


                            // Scoring runs once per enemy, on the first call after it is touched,
                            // because calcule is cleared at the end of this block. contact true is
                            // a good catch; a wrong colour and a miss both take the bad branch.
                            if (Enemi.contact == true)
                            {

                                soundBank.PlayCue("touchgood");
                                //---------------------Multiplicateur Joueur bonus---gauche

                                Multiplicateur += (Enemi.mult * (1 + (levelup / 4))) * multMult;

                                // The multiplier is raised before the points are added, so the new
                                // value already counts. Example: levelup 0, multMult 1,
                                // Multiplicateur 1, and a yellow catch (mult 2, points 4) with
                                // zero multBonus, BonusSuite and supBonus gives Multiplicateur 3
                                // and adds 4 x 1 x 3 = 12 to maxpoints.
                                maxpoints += (Enemi.points * (1 + (levelup / 4))) * ((Multiplicateur + multBonus) + BonusSuite + supBonus);

                                totalscore.resus = true;

                                if (Enemi.memoire == false)
                                {
                                    // Each good catch of a replayed enemy raises niveauJeu by
                                    // 100/TotalMemoire. With TotalMemoire 4, the four replayed
                                    // catches add 25 each, 100 in all; shown enemies add nothing.
                                    niveauJeu += (100) / (TotalMemoire);
                                }
                                // Revie counts good catches made while any player has fewer than
                                // 10 lives, and any bad result clears it.
                                if (nbVieP1 < 10 || nbVieP2 < 10 || nbVieP3 < 10 || nbVieP4 < 10)
                                {
                                    Revie += 1;
                                }

                                suite += 1;
                                compterScore = true;
                            }
                            else
                            {
                                soundBank.PlayCue("touchbad");
                                if (Multiplicateur > 1)
                                {
                                    // A bad result halves a multiplier above 1, for example 4
                                    // becomes 2, and clears the streak, both streak bonuses and
                                    // the resus flag.
                                    Multiplicateur -= (Multiplicateur * 50) / 100;
                                }
                                Revie = 0;
                                suite = 0;
                                BonusSuite = 0;
                                testBonusSuite = 0;

                                totalscore.resus = false;
                            }


                            // exploExplo counts enemies between scoring and retirement unless
                            // vortex is set; the matching decrement at retirement uses the same
                            // condition.
                            if (Enemi.vortex == false)
                            {
                                exploExplo += 1;

                            }

                            timeMulti = 30;
                            totalscore.vie = 40;
                            totalscore.Alpha = 0.5f;
                            totalscore.alive = true;
                            // Effectmini takes the number of the latest scored enemy, and
                            // Effectmax drops by one to undo the spawn increment.
                            Effectmini = Enemi.number;
                            Effectmax -= 1;
                            // The outstanding counter of the enemy's phase falls: OldMemoire for a
                            // shown enemy, whose reaching zero lets the replay start, or
                            // EnemiTotal for a replayed one.
                            if (Enemi.memoire == true)
                            {
                                OldMemoire -= 1;
                            }
                            else
                            {
                                EnemiTotal -= 1;
                            }
                            Enemi.calcule = false;
                        }

                        else if (Enemi.explo == true)
                        {
                            //--------------------------Deviens explosion ou supprimer--------------------------



                            if (exploType < exploType2 + 2)
                            {
                                // Explosions go out through one shared slot (exploX, exploY,
                                // exploColor, goExplo). exploType must first reach exploType2 + 2
                                // before an enemy may write it, and each write moves exploType2 up
                                // by 2. Example: with both at 0, the first check raises exploType
                                // to 2 and waits; the next check finds 2 not below 2, writes the
                                // slot and sets exploType2 to 2.
                                exploType += 2;
                            }
                            else
                            {
                                exploX = Enemi.position.X;
                                exploY = Enemi.position.Y;
                                exploColor = Enemi.couleur;
                                goExplo = true;
                                exploType2 += 2;
                                // Clearing explo sends the enemy to the retirement branch on the
                                // next call.
                                Enemi.explo = false;
                            }
                        }


                        else
                        {
                            if (Enemi.vortex == false)
                            {
                                exploExplo -= 1;
                            }


                            // Retired enemies are parked at (-20, -20), off the top left of the
                            // screen, until a slot search reuses them.
                            Enemi.position = new Vector2(-20, -20);
                            //------Ajout de mémoire quand tout est vide--------------------------------
                            if (Enemi.memoire == false)
                            {
                                // A retired replay enemy that finds EnemiTotal at zero starts the
                                // next round. TotalMemoire and SurvieMemoire both rise by one, so
                                // the number of masked enemies stays the same: 3 shown with
                                // SurvieMemoire 0 masks orders 1 and 2, then 4 shown with
                                // SurvieMemoire 1 masks orders 2 and 3. OldMemoire is refilled,
                                // and newCrea is cleared so the first new enemy still waits for
                                // timeenemi.
                                if (EnemiTotal == 0)
                                {
                                    TotalMemoire += 1;
                                    maxNiveau += 1;
                                    NbMemoire = 0;
                                    EnemiTotal = 0;
                                    ordreMemoire = 0;
                                    SurvieMemoire += 1;
                                    OldMemoire = TotalMemoire;
                                    memoryVisible = true;
                                    newCrea = false;
                                    resetMemoire = false;
                                }
                            }


                            // alive false with memoire still set keeps a shown enemy available for
                            // its replay; a replay enemy already has memoire cleared, so it
                            // becomes free for the next shown sequence.
                            Enemi.alive = false;
                        }
                    }

                }

            }

        }

    }

}
