/*
 * Per-frame update logic for the game's random pickups and particle effects. Each method runs on
 * the shared partial game class and works only through its fields. UpdateBonus spawns one bonus at
 * a time after a countdown, moves it, and applies its effect when a player area or a multiBoulet
 * object touches it. It then times that effect with ChronoBonus and restores every flag to
 * neutral. UpdateMalus spawns and moves a single malus until its timer runs out, while
 * UpdateExplosion, UpdateEffect and UpdateVortex recycle fixed GameObject pools. changeStyle == 1
 * selects a different mode for spawning, movement and hit tests, and SlowPause and okRalenti
 * divide most per-frame speeds.
 */
namespace Color_I
{
    using System;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Net;
    using Microsoft.Xna.Framework.Storage;


    public partial class Version_3 : Game
    {
        /// <summary>
        /// Called once per frame. A bonus can spawn only when none is alive and resetBonus is
        /// false. resetBonus is set at launch and cleared only when the bonus is missed, expires,
        /// turns out to be a life bonus, or when its timed effect ends, so no new bonus appears
        /// while an effect is still running. Spawning takes two calls: one draws and accepts a
        /// type, and a later one positions and launches it.
        /// </summary>
        public void UpdateBonus()
        {
            if (!BonusAleat.alive && !resetBonus)
            {
                // creaBonus counts down by one per idle call; spawning starts at zero, and the
                // launch reloads it.
                if (creaBonus <= 0)
                {
                    // Draw stage. A refused draw leaves okBonus false, so a fresh type is drawn on
                    // the next frame.
                    if (!okBonus)
                    {
                        // Trial mode limits the draw to types 0–4; the full game uses 0–13, each
                        // mapped below to its sprite.
                        if (Guide.IsTrialMode)
                        {
                            BonusAleat.color = random.Next(5);
                        }
                        else
                        {
                            BonusAleat.color = random.Next(14);
                        }

                        // A type is accepted only if it differs from the previous bonus. In style
                        // 1, types 10 and 11 are refused as well, which is why the style-1 pickup
                        // code has no branches for them.
                        if ((changeStyle != 1 && oldBonus != BonusAleat.color) || (changeStyle == 1 && oldBonus != BonusAleat.color && BonusAleat.color != 10 && BonusAleat.color != 11))
                        {
                            if (BonusAleat.color == 0)
                            {
                                BonusAleat.sprite = BonusVie;
                            }
                            else if (BonusAleat.color == 1)
                            {
                                BonusAleat.sprite = BonusProtect;
                            }
                            else if (BonusAleat.color == 2)
                            {
                                BonusAleat.sprite = BonusRalenti;
                            }
                            else if (BonusAleat.color == 3)
                            {
                                BonusAleat.sprite = BonusTire;
                            }
                            else if (BonusAleat.color == 4)
                            {
                                BonusAleat.sprite = BonusColor;
                            }
                            else if (BonusAleat.color == 5)
                            {
                                BonusAleat.sprite = BonusVortex;
                            }
                            else if (BonusAleat.color == 6)
                            {
                                BonusAleat.sprite = BonusBombe;
                            }
                            else if (BonusAleat.color == 7)
                            {
                                BonusAleat.sprite = Bonus2X;
                            }
                            else if (BonusAleat.color == 8)
                            {
                                BonusAleat.sprite = Bonus3X;
                            }
                            else if (BonusAleat.color == 9)
                            {
                                BonusAleat.sprite = Bonus4X;
                            }
                            else if (BonusAleat.color == 10)
                            {
                                BonusAleat.sprite = BonusCentre;
                            }
                            else if (BonusAleat.color == 11)
                            {
                                BonusAleat.sprite = BonusStop;
                            }
                            else if (BonusAleat.color == 12)
                            {
                                BonusAleat.sprite = BonusMult;
                            }
                            else if (BonusAleat.color == 13)
                            {
                                BonusAleat.sprite = BonusTaille;
                            }

                            // Next call goes to the launch branch instead of drawing again.
                            okBonus = true;
                        }
                    }
                    else
                    {
                        // Normal mode: X is barreG plus a random offset from −25 up to EnemiD −
                        // 26, and the bonus then falls straight down.
                        if (changeStyle != 1)
                        {
                            BonusAleat.position.X = barreG.position.X + (random.Next((int)EnemiD) - 25);
                            BonusAleat.temps = 300;
                            soundBank.PlayCue("bonus");
                            BonusAleat.alive = true;
                            // Remembering the type makes the next draw reject a repeat.
                            oldBonus = BonusAleat.color;
                            resetBonus = true;
                            // Next spawn delay of 800 to 1299 calls; it only counts down once this
                            // bonus is gone and resetBonus is clear.
                            creaBonus = 800 + random.Next(500);
                            // Back to the draw stage for the next spawn.
                            okBonus = false;
                        }
                        else
                        {
                            // Style 1 picks one of four entry sides and refuses the same side as
                            // last time. On a repeat nothing is launched and okBonus stays true,
                            // so a new side is tried next frame with the type already chosen.
                            BonusAleat.canon = random.Next(4);

                            if (BonusAleat.canon != oldBonusAleat)
                            {
                                // Side 0 is the top edge, 1 is 60 left of barreD, 2 is the bottom
                                // edge less the 60-pixel box, and 3 is at barreG. For the side
                                // entries, random.Next(height − 60) keeps the 60-pixel box
                                // vertically on screen.
                                if (BonusAleat.canon == 0)
                                {
                                    BonusAleat.position.X = barreG.position.X + (random.Next((int)EnemiD) - 25);
                                    BonusAleat.position.Y = 0;
                                }
                                else if (BonusAleat.canon == 1)
                                {
                                    BonusAleat.position.X = barreD.position.X - 60;
                                    BonusAleat.position.Y = random.Next(graphics.PreferredBackBufferHeight - 60);
                                }
                                else if (BonusAleat.canon == 2)
                                {
                                    BonusAleat.position.X = barreG.position.X + (random.Next((int)EnemiD) - 25);
                                    BonusAleat.position.Y = graphics.PreferredBackBufferHeight - 60;
                                }
                                else if (BonusAleat.canon == 3)
                                {
                                    BonusAleat.position.X = barreG.position.X;
                                    BonusAleat.position.Y = random.Next(graphics.PreferredBackBufferHeight - 60);
                                }

                                // Velocity is the whole vector from the spawn point to CanonSocle.
                                // Movement divides it by 600 + SlowPause, so at SlowPause 1 the
                                // full trip would take 601 frames. With vie at 350, the bonus
                                // covers about 58% of the way before expiring.
                                BonusAleat.velocity.X = CanonSocle.position.X - BonusAleat.position.X;
                                BonusAleat.velocity.Y = CanonSocle.position.Y - BonusAleat.position.Y;
                                // vie is the style-1 lifetime: 350 frames before an unhit bonus
                                // disappears.
                                BonusAleat.vie = 350;
                                BonusAleat.temps = 300;
                                soundBank.PlayCue("bonus");
                                BonusAleat.alive = true;
                                oldBonus = BonusAleat.color;
                                resetBonus = true;
                                creaBonus = 800 + random.Next(500);
                                // Remembering the side stops the next style-1 bonus from entering
                                // from the same edge.
                                oldBonusAleat = BonusAleat.canon;
                                okBonus = false;

                            }
                        }
                    }
                }
                else
                {
                    creaBonus--;
                }
            }

            if (BonusAleat.alive)
            {
                if (changeStyle != 1)
                {
                    // Normal mode falls 7 pixels per frame divided by SlowPause and is removed by
                    // the bottom-edge check at the end of this block.
                    BonusAleat.position.Y += 7f / SlowPause;
                }
                else
                {
                    // Style 1 drifts along its fixed velocity. For example, velocity.X of 300 at
                    // SlowPause 1 moves 300 / 601 ≈ 0.5 pixel per frame.
                    BonusAleat.position.X += BonusAleat.velocity.X / (600 + SlowPause);
                    BonusAleat.position.Y += BonusAleat.velocity.Y / (600 + SlowPause);

                    // Expiry clears resetBonus so the spawn countdown can resume.
                    if (BonusAleat.vie <= 0)
                    {
                        resetBonus = false;
                        BonusAleat.alive = false;
                    }
                    else
                    {
                        BonusAleat.vie--;
                    }
                }

                // Style 1 hit test: a live multiBoulet object counts as a hit when its position
                // point lies inside the bonus's 60 × 60 box. Other modes test that box against
                // each live player's area, 100 × scale.X wide centred on its X and 20 tall below
                // its Y.
                if (changeStyle == 1)
                {
                    foreach (GameObject boule in multiBoulet)
                    {
                        if (boule.alive && BonusAleat.position.X + 60 >= boule.position.X && BonusAleat.position.X <= boule.position.X && BonusAleat.position.Y + 60 >= boule.position.Y && BonusAleat.position.Y <= boule.position.Y)
                        {
                            // Life bonus: each of the four life counters goes up by one, capped at
                            // 10. resetBonus clears at once because this type starts no timer.
                            if (BonusAleat.color == 0)
                            {
                                if (nbVieP1 <= 9)
                                {
                                    nbVieP1++;
                                }
                                if (nbVieP2 <= 9)
                                {
                                    nbVieP2++;
                                }
                                if (nbVieP3 <= 9)
                                {
                                    nbVieP3++;
                                }
                                if (nbVieP4 <= 9)
                                {
                                    nbVieP4++;
                                }

                                resetBonus = false;
                                BonusAleat.alive = false;
                            }
                            else if (BonusAleat.color == 1)
                            {
                                // Timed types only raise flags or multipliers here; the effect
                                // timer further down resets them all together.
                                okArmure = true;
                            }
                            else if (BonusAleat.color == 2)
                            {
                                okRalenti = 2;
                            }
                            else if (BonusAleat.color == 3)
                            {
                                okTire = true;
                            }
                            else if (BonusAleat.color == 4)
                            {
                                okColor = true;
                            }
                            else if (BonusAleat.color == 5)
                            {
                                // The vortex takes its frame and colour from the object that hit
                                // the bonus.
                                Vortex.frameX = (int)boule.color;
                                Vortex.color = boule.color;
                                okVortex = true;
                                Vortex.alive = true;
                            }
                            else if (BonusAleat.color == 6)
                            {
                                soundBank.PlayCue("bombe");
                                okBombe = true;
                            }
                            else if (BonusAleat.color == 7)
                            {
                                // Types 7–9 set multBonus to 2, 3 or 4; type 12 sets multMult to
                                // 3. All of these go back to 1 when the timer ends.
                                multBonus = 2;
                            }
                            else if (BonusAleat.color == 8)
                            {
                                multBonus = 3;
                            }
                            else if (BonusAleat.color == 9)
                            {
                                multBonus = 4;
                            }
                            else if (BonusAleat.color == 12)
                            {
                                multMult = 3;
                            }
                            else if (BonusAleat.color == 13)
                            {
                                okScale = true;
                            }

                            // Timed bonuses show their sprite in vueBonus and start ChronoBonus
                            // from frame 0 with 560 timer units. The life bonus sets temps to 0
                            // and starts no timer.
                            if (BonusAleat.color != 0)
                            {
                                vueBonus.sprite = BonusAleat.sprite;
                                ChronoBonus.frameX = 0;
                                ChronoBonus.couleur = Color.Black;
                                ChronoBonus.alive = true;
                                BonusAleat.temps = 20 * 28;
                            }
                            else
                            {
                                BonusAleat.temps = 0;
                            }

                            // Both the hitting object and the bonus are removed. For timed types
                            // resetBonus stays true, so no new bonus spawns until the effect ends.
                            boule.alive = false;
                            BonusAleat.alive = false;

                        }
                    }
                }
                else if (Joueur1.alive && BonusAleat.position.X + 60 >= Joueur1.position.X - 50 * Joueur1.scale.X && BonusAleat.position.X <= Joueur1.position.X + 50 * Joueur1.scale.X && BonusAleat.position.Y + 60 >= Joueur1.position.Y && BonusAleat.position.Y <= Joueur1.position.Y + 20 ||
                Joueur2.alive && BonusAleat.position.X + 60 >= Joueur2.position.X - 50 * Joueur2.scale.X && BonusAleat.position.X <= Joueur2.position.X + 50 * Joueur2.scale.X && BonusAleat.position.Y + 60 >= Joueur2.position.Y && BonusAleat.position.Y <= Joueur2.position.Y + 20 ||
                Joueur3.alive && BonusAleat.position.X + 60 >= Joueur3.position.X - 50 * Joueur3.scale.X && BonusAleat.position.X <= Joueur3.position.X + 50 * Joueur3.scale.X && BonusAleat.position.Y + 60 >= Joueur3.position.Y && BonusAleat.position.Y <= Joueur3.position.Y + 20 ||
                Joueur4.alive && BonusAleat.position.X + 60 >= Joueur4.position.X - 50 * Joueur4.scale.X && BonusAleat.position.X <= Joueur4.position.X + 50 * Joueur4.scale.X && BonusAleat.position.Y + 60 >= Joueur4.position.Y && BonusAleat.position.Y <= Joueur4.position.Y + 20)
                {
                    // Same effects as style 1, applied when any live player's area overlaps the
                    // bonus.
                    if (BonusAleat.color == 0)
                    {
                        if (nbVieP1 <= 9)
                        {
                            nbVieP1++;
                        }
                        if (nbVieP2 <= 9)
                        {
                            nbVieP2++;
                        }
                        if (nbVieP3 <= 9)
                        {
                            nbVieP3++;
                        }
                        if (nbVieP4 <= 9)
                        {
                            nbVieP4++;
                        }

                        resetBonus = false;
                        BonusAleat.alive = false;
                    }
                    else if (BonusAleat.color == 1)
                    {
                        okArmure = true;
                    }
                    else if (BonusAleat.color == 2)
                    {
                        okRalenti = 2;
                    }
                    else if (BonusAleat.color == 3)
                    {
                        okTire = true;
                    }
                    else if (BonusAleat.color == 4)
                    {
                        okColor = true;
                    }
                    else if (BonusAleat.color == 5)
                    {
                        // The vortex colour comes from the testBarre value of the first player, in
                        // order 1 to 4, whose area overlaps the bonus. This repeats the test that
                        // led into this branch.
                        if (Joueur1.alive && BonusAleat.position.X + 60 >= Joueur1.position.X - 50 * Joueur1.scale.X && BonusAleat.position.X <= Joueur1.position.X + 50 * Joueur1.scale.X && BonusAleat.position.Y + 60 >= Joueur1.position.Y && BonusAleat.position.Y <= Joueur1.position.Y + 20)
                        {
                            Vortex.frameX = (int)testBarre1;
                            Vortex.color = testBarre1;
                        }
                        else if (Joueur2.alive && BonusAleat.position.X + 60 >= Joueur2.position.X - 50 * Joueur2.scale.X && BonusAleat.position.X <= Joueur2.position.X + 50 * Joueur2.scale.X && BonusAleat.position.Y + 60 >= Joueur2.position.Y && BonusAleat.position.Y <= Joueur2.position.Y + 20)
                        {
                            Vortex.frameX = (int)testBarre2;
                            Vortex.color = testBarre2;
                        }
                        else if (Joueur3.alive && BonusAleat.position.X + 60 >= Joueur3.position.X - 50 * Joueur3.scale.X && BonusAleat.position.X <= Joueur3.position.X + 50 * Joueur3.scale.X && BonusAleat.position.Y + 60 >= Joueur3.position.Y && BonusAleat.position.Y <= Joueur3.position.Y + 20)
                        {
                            Vortex.frameX = (int)testBarre3;
                            Vortex.color = testBarre3;
                        }
                        else if (Joueur4.alive && BonusAleat.position.X + 60 >= Joueur4.position.X - 50 * Joueur4.scale.X && BonusAleat.position.X <= Joueur4.position.X + 50 * Joueur4.scale.X && BonusAleat.position.Y + 60 >= Joueur4.position.Y && BonusAleat.position.Y <= Joueur4.position.Y + 20)
                        {
                            Vortex.frameX = (int)testBarre4;
                            Vortex.color = testBarre4;
                        }
                        okVortex = true;
                        Vortex.alive = true;
                    }
                    else if (BonusAleat.color == 6)
                    {
                        soundBank.PlayCue("bombe");
                        okBombe = true;
                    }
                    else if (BonusAleat.color == 7)
                    {
                        multBonus = 2;
                    }
                    else if (BonusAleat.color == 8)
                    {
                        multBonus = 3;
                    }
                    else if (BonusAleat.color == 9)
                    {
                        multBonus = 4;
                    }
                    else if (BonusAleat.color == 10)
                    {
                        // Types 10 and 11 can only be drawn outside style 1, so only this branch
                        // handles them.
                        okCentreX = true;
                    }
                    else if (BonusAleat.color == 11)
                    {
                        okStopX = true;
                    }
                    else if (BonusAleat.color == 12)
                    {
                        multMult = 3;
                    }
                    else if (BonusAleat.color == 13)
                    {
                        okScale = true;
                    }

                    if (BonusAleat.color != 0)
                    {
                        vueBonus.sprite = BonusAleat.sprite;
                        ChronoBonus.frameX = 0;
                        // Same timer start as style 1, but the ChronoBonus tint is white instead
                        // of black.
                        ChronoBonus.couleur = Color.White;
                        ChronoBonus.alive = true;
                        BonusAleat.temps = 20 * 28;
                    }
                    else
                    {
                        BonusAleat.temps = 0;
                    }

                    // resetBonus is left unchanged here; for the life bonus it was already cleared
                    // above.
                    BonusAleat.alive = false;
                }
                else if (BonusAleat.position.Y >= graphics.PreferredBackBufferHeight)
                {
                    // Reached only outside style 1: a bonus that falls past the bottom of the back
                    // buffer is missed, and spawning may resume.
                    resetBonus = false;
                    BonusAleat.alive = false;
                }
            }

            // Effect timer: while ChronoBonus is alive, temps drains each frame and the effect
            // ends when it reaches zero.
            if (ChronoBonus.alive)
            {
                if (BonusAleat.temps <= 0)
                {
                    // At zero the reset happens only while resetBonus is set. Otherwise
                    // ChronoBonus stays alive and this check repeats every frame.
                    if (resetBonus)
                    {
                        // Park the bonus off screen and put every flag back to false and every
                        // multiplier back to 1. okRalenti also returns to 1, which restores the
                        // divisors used by the movement code.
                        BonusAleat.position = new Vector2(-60, -60);

                        okColor = false;
                        okArmure = false;
                        okTire = false;
                        okVortex = false;
                        okBombe = false;
                        multBonus = 1;
                        okRalenti = 1;
                        okCentreX = false;
                        okStopX = false;
                        multMult = 1;
                        okScale = false;

                        Vortex.alive = false;

                        // Type 0 plays a different ending cue from all other types.
                        if (BonusAleat.color == 0)
                        {
                            soundBank.PlayCue("viesup");
                        }
                        else
                        {
                            soundBank.PlayCue("stopBonus");
                        }

                        // temps is left at 300 for the next launch. Stopping ChronoBonus and
                        // clearing resetBonus lets creaBonus start counting down again.
                        BonusAleat.temps = 20 * 15;
                        ChronoBonus.alive = false;
                        resetBonus = false;
                    }
                }
                else
                {
                    // Drain rate depends on type: 10 for type 6, 3 for type 3, and 1 for other
                    // timed types, each divided by SlowPause. Type 0 never drains here. Starting
                    // from 560 at SlowPause 1, that gives 56, about 187, and 560 frames.
                    if (BonusAleat.color == 6)
                    {
                        BonusAleat.temps -= 10f / SlowPause;
                    }                    
                    else if (BonusAleat.color == 3)
                    {
                        BonusAleat.temps -= 3f / SlowPause;
                    }
                    else if (BonusAleat.color != 6 && BonusAleat.color != 0)
                    {
                        BonusAleat.temps -= 1f / SlowPause;
                    }

                    // ChronoBonus frame is 19 − floor(temps / 27), so it climbs as temps falls.
                    // For example, temps 270 gives frame 9, and any temps below 27 gives frame 19.
                    // The frame is assigned only when it changes.
                    if (ChronoBonus.frameX != 19 - (int)System.Math.Floor(BonusAleat.temps / 27))
                    {
                        ChronoBonus.frameX = 19 - (int)System.Math.Floor(BonusAleat.temps / 27);
                    }
                }
            }
        }

        /// <summary>
        /// Per-frame logic for the single malus: a countdown, a two-call draw-then-launch spawn,
        /// then movement until its 1000-unit timer runs out. It is not gated by resetBonus, and
        /// creaMalus is reloaded only when the malus ends, not when it spawns.
        /// </summary>
        public void UpdateMalus()
        {
            if (!MalusAleat.alive)
            {
                // creaMalus counts down by one per idle call before a draw is attempted.
                if (creaMalus <= 0)
                {
                    if (!okMalus)
                    {
                        // Trial mode draws types 0–2; the full game draws 0–5.
                        if (Guide.IsTrialMode)
                        {
                            MalusAleat.color = random.Next(3);
                        }
                        else
                        {
                            MalusAleat.color = random.Next(6);
                        }

                        // The spawn point is set on every draw, accepted or not. Normal mode
                        // places it at mid-width, 100 pixels above a third of the height. Style 1
                        // places it 300 below centre with rotation π/2, the start of its orbit.
                        if (changeStyle != 1)
                        {
                            MalusAleat.position.X = graphics.PreferredBackBufferWidth / 2;
                            MalusAleat.position.Y = graphics.PreferredBackBufferHeight / 3 - 100;
                        }
                        else
                        {
                            MalusAleat.rotation = MathHelper.PiOver2;
                            MalusAleat.position.X = centre.X;
                            MalusAleat.position.Y = centre.Y + 300;
                        }

                        // Only a type different from the last malus is accepted, and style 1 also
                        // refuses type 1. A refused draw is retried next frame.
                        if ((changeStyle != 1 && oldMalus != MalusAleat.color) || (changeStyle == 1 && oldMalus != MalusAleat.color && MalusAleat.color != 1))
                        {
                            okMalus = true;
                        }
                    }
                    else
                    {
                        // Launch stage: choose the sprite for the accepted type, then start the
                        // 1000-unit lifetime.
                        if (MalusAleat.color == 0)
                        {
                            MalusAleat.sprite = MalusColor;
                        }
                        else if (MalusAleat.color == 1)
                        {
                            MalusAleat.sprite = MalusDirection;
                        }
                        else if (MalusAleat.color == 2)
                        {
                            MalusAleat.sprite = MalusSpeed;
                        }
                        else if (MalusAleat.color == 3)
                        {
                            MalusAleat.sprite = MalusScale;
                        }
                        else if (MalusAleat.color == 4)
                        {
                            MalusAleat.sprite = MalusDeath;
                        }
                        else if (MalusAleat.color == 5)
                        {
                            MalusAleat.sprite = MalusInvisible;
                        }

                        soundBank.PlayCue("malus");
                        MalusAleat.temps = 5 * 200;
                        MalusAleat.alive = true;
                        // Remembering the type makes the next malus draw reject a repeat.
                        oldMalus = MalusAleat.color;
                        okMalus = false;
                    }                    
                }
                else
                {
                    creaMalus--;
                }                
            }

            if (MalusAleat.alive)
            {
                if (MalusAleat.temps <= 0)
                {
                    MalusAleat.position = new Vector2(-100, -100);
                    // Next malus after 1000 to 1999 calls.
                    creaMalus = 1000 + random.Next(1000);
                    MalusAleat.alive = false;
                }
                else
                {
                    // While chronoLevel is nonzero the malus is cut short: temps drops to zero and
                    // the next frame removes it.
                    if (chronoLevel != 0)
                    {
                        MalusAleat.temps = 0;
                    }
                    else
                    {
                        if (changeStyle != 1)
                        {
                            // Normal mode bounces horizontally. boujX turns on within 50 pixels of
                            // barreG and off within 50 pixels of barreD, so the malus reverses at
                            // each side.
                            if (MalusAleat.position.X < barreG.position.X + 50 && !MalusAleat.boujX)
                            {
                                MalusAleat.boujX = true;
                            }
                            else if (MalusAleat.position.X > barreD.position.X - 50 && MalusAleat.boujX)
                            {
                                MalusAleat.boujX = false;
                            }

                            if (!MalusAleat.boujX)
                            {
                                // The step of 5 is divided by okRalenti and SlowPause, so
                                // okRalenti 2, set by bonus type 2, halves the sideways speed.
                                MalusAleat.position.X -= 5 / okRalenti / SlowPause;
                            }
                            else
                            {
                                MalusAleat.position.X += 5 / okRalenti / SlowPause;
                            }
                        }
                        else
                        {
                            // Style 1 orbits: turning 0.01 radian per frame while stepping 3
                            // pixels along (−sin, cos) traces a circle of radius 3 / 0.01 = 300.
                            // It starts at angle π/2, 300 below centre and heading in −X, so that
                            // circle is centred on centre.
                            MalusAleat.rotation += 0.01f;

                            MalusAleat.velocity.X = -(float)Math.Sin(MalusAleat.rotation);
                            MalusAleat.velocity.Y = (float)Math.Cos(MalusAleat.rotation);

                            MalusAleat.position += MalusAleat.velocity * 3;
                        }

                        // The lifetime drains by 1 / SlowPause per frame.
                        MalusAleat.temps -= 1 / SlowPause;
                    }
                }
            }
        }

        /// <summary>
        /// Animates the multiexplo pool. Live particles ease toward a target while shrinking,
        /// turning and fading until temps runs out. While goExplo is set, dead slots are
        /// reinitialised at (exploX, exploY). timeexplo throttles activation so that only one
        /// reinitialised slot in six goes live, and none while vueLevel is alive.
        /// </summary>
        public void UpdateExplosion()
        {
            foreach (GameObject multi in multiexplo)
            {
                if (multi.alive)
                {
                    // temps counts the remaining frames; a particle dies on the frame it reaches
                    // zero.
                    if (multi.temps <= 0)
                    {
                        multi.alive = false;
                    }
                    else
                    {
                        // Each frame covers a third of the remaining distance to (viteX, viteY),
                        // so the particle slows as it nears the target.
                        multi.position.X += (multi.viteX - multi.position.X) / 3;
                        multi.position.Y += (multi.viteY - multi.position.Y) / 3;
                        multi.scale -= new Vector2(0.01f, 0.01f);
                        multi.rotation += multi.boujaleat / 18;
                        multi.Alpha -= 0.5f;
                        multi.temps -= 1;
                    }
                }

                // Every dead slot is reinitialised while goExplo is on, even when the throttle
                // below keeps it dead.
                if (!multi.alive && goExplo)
                {
                    // Lifetime of 10 to 34 frames.
                    multi.temps = 10 + random.Next(25);

                    multi.position.X = exploX;
                    multi.position.Y = exploY;

                    // The target offset is the difference of two draws from 0–89: −89 to 89 per
                    // axis, clustered near zero.
                    multi.viteX = exploX + (random.Next(90) - random.Next(90));
                    multi.viteY = exploY + (random.Next(90) - random.Next(90));

                    // Uniform scale (1.1 + 0..4) / 8, about 0.14 to 0.64.
                    multi.scale = new Vector2(1.1f + random.Next(5)) / 8;
                    multi.boujaleat = 1 + random.Next(4);

                    multi.text = "*";
                    multi.couleur = exploColor;
                    // Starting Alpha 51 to 100, reduced by 0.5 per frame while alive.
                    multi.Alpha = 100 - random.Next(50);

                    // Activation when timeexplo has run down to zero, after which it resets to 5.
                    // The five decrements in between give the one-in-six pattern.
                    if (timeexplo <= 0 && !vueLevel.alive)
                    {
                        multi.alive = true;
                        timeexplo = 5;
                    }
                    else
                    {
                        multi.alive = false;
                        timeexplo--;
                    }
                }
                // The test runs once per slot, so when exploExplo is zero, the slots after this
                // point in the same pass are no longer refilled.
                if (exploExplo == 0)
                {
                    goExplo = false;
                }
            }
        }

        /// <summary>
        /// Drives the multieffect pool from eight emitters. Emitter N supplies effectXN, effectYN,
        /// effectColorN and effectMemoireN. While newEffectN is 0, it claims the first dead slot it
        /// meets and sets newEffectN to 1, so it fires at most once while that flag stays 1. Live
        /// circles jitter sideways and shrink until they vanish. The method also advances the
        /// creaEffect counters that feed testEffect1–8.
        /// </summary>
        public void UpdateEffect()
        {
            foreach (GameObject multi in multieffect)
            {
                // One-time setup of each slot's text, guarded by crea.
                if (!multi.crea)
                {
                    multi.text = "o";
                    multi.crea = true;
                }

                // The counters advance inside the slot loop, so each rises by the pool size per
                // call, wrapping past 7 back to 0. For example, with 3 slots a counter at 6 goes
                // 7, 0, 1.
                if (!Pause)
                {
                    creaEffect1 += 1;
                    creaEffect2 += 1;
                    creaEffect3 += 1;
                    creaEffect4 += 1;
                    creaEffect5 += 1;
                    creaEffect6 += 1;
                    creaEffect7 += 1;
                    creaEffect8 += 1;

                    if (creaEffect1 > 7)
                    {
                        creaEffect1 = 0;
                    }

                    if (creaEffect2 > 7)
                    {
                        creaEffect2 = 0;
                    }

                    if (creaEffect3 > 7)
                    {
                        creaEffect3 = 0;
                    }

                    if (creaEffect4 > 7)
                    {
                        creaEffect4 = 0;
                    }

                    if (creaEffect5 > 7)
                    {
                        creaEffect5 = 0;
                    }

                    if (creaEffect6 > 7)
                    {
                        creaEffect6 = 0;
                    }

                    if (creaEffect7 > 7)
                    {
                        creaEffect7 = 0;
                    }

                    if (creaEffect8 > 7)
                    {
                        creaEffect8 = 0;
                    }

                    // testEffectN is Effectmini plus the whole part of its counter, so it ranges
                    // from Effectmini to Effectmini + 7.
                    testEffect1 = Effectmini + (float)Math.Floor(creaEffect1);
                    testEffect2 = Effectmini + (float)Math.Floor(creaEffect2);
                    testEffect3 = Effectmini + (float)Math.Floor(creaEffect3);
                    testEffect4 = Effectmini + (float)Math.Floor(creaEffect4);
                    testEffect5 = Effectmini + (float)Math.Floor(creaEffect5);
                    testEffect6 = Effectmini + (float)Math.Floor(creaEffect6);
                    testEffect7 = Effectmini + (float)Math.Floor(creaEffect7);
                    testEffect8 = Effectmini + (float)Math.Floor(creaEffect8);


                }

                // New circles are emitted only while SlowPause is at most 5; live ones keep
                // updating regardless.
                if (SlowPause <= 5)
                {
                    // Emitter 1 starts a flatter 0.9 × 0.8 circle; the other emitters use 1.1 × 1.
                    if (newEffect1 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(0.9f, 0.8f);
                        // Starting Alpha 56 to 115; it stays fixed for the circle's life.
                        multi.Alpha = 115 - random.Next(60);

                        // The texture is loaded only when the slot's type changes: type 2 for the
                        // memoire sprite, type 1 for rond_3.
                        if (effectMemoire1 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire1 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor1;
                        multi.position.X = effectX1;
                        // Spawned 5 pixels above the emitter point.
                        multi.position.Y = effectY1 - 5;
                        // difX of 1 to 4 sets the shrink rate and a small alpha offset.
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect1 = 1;
                    }

                    // A slot just claimed by an earlier emitter is now alive, so later emitters
                    // skip it and take a later dead slot.
                    if (newEffect2 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire2 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire2 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor2;
                        multi.position.X = effectX2;
                        multi.position.Y = effectY2 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect2 = 1;
                    }

                    if (newEffect3 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire3 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire3 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor3;
                        multi.position.X = effectX3;
                        multi.position.Y = effectY3 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect3 = 1;
                    }

                    if (newEffect4 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire4 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire4 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor4;
                        multi.position.X = effectX4;
                        multi.position.Y = effectY4 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect4 = 1;
                    }

                    if (newEffect5 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire5 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire5 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor5;
                        multi.position.X = effectX5;
                        multi.position.Y = effectY5 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect5 = 1;
                    }

                    if (newEffect6 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire6 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire6 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor6;
                        multi.position.X = effectX6;
                        multi.position.Y = effectY6 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect6 = 1;
                    }

                    if (newEffect7 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire7 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire7 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor7;
                        multi.position.X = effectX7;
                        multi.position.Y = effectY7 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect7 = 1;
                    }

                    if (newEffect8 == 0 && !multi.alive)
                    {
                        multi.scale = new Vector2(1.1f, 1f);
                        multi.Alpha = 115 - random.Next(60);

                        if (effectMemoire8 && multi.type != 2)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                            multi.type = 2;
                        }
                        else if (!effectMemoire8 && multi.type != 1)
                        {
                            multi.sprite = Content.Load<Texture2D>("Sprites\\rond_3");
                            multi.type = 1;
                        }

                        multi.couleur = effectColor8;
                        multi.position.X = effectX8;
                        multi.position.Y = effectY8 - 5;
                        multi.difX = 1 + random.Next(4);
                        multi.alive = true;
                        newEffect8 = 1;
                    }
                }

                if (multi.alive)
                {
                    // A circle dies when shrunk to 0.01, when vueLevel is showing, when at or
                    // above y = −5, or when its alpha byte is zero.
                    if (multi.scale.X <= 0.01f || vueLevel.alive || multi.position.Y <= -5 || multi.couleur.A <= 0)
                    {
                        multi.alive = false;
                    }
                    else
                    {
                        // Alpha does not change here, so the byte stays near its spawn value. For
                        // example, Alpha 100 and difX 3 give (byte)99.7 = 99.
                        multi.couleur.A = (byte)(multi.Alpha - multi.difX / 10f);
                        // Sideways jitter of −3 to 3 pixels, scaled down by okRalenti and
                        // SlowPause.
                        multi.position.X += ((random.Next(4) - random.Next(4)) / okRalenti / SlowPause);
                        // Shrinks by difX / 50 per frame. For example, scale 1.1 with difX 2, at
                        // okRalenti 1 and SlowPause 1, loses 0.04 per frame and dies after about
                        // 28 frames. Because Y copies X, the circle is round from the first update
                        // on.
                        multi.scale.X -= (multi.difX / 50f) / okRalenti / SlowPause;
                        multi.scale.Y = multi.scale.X;
                    }
                }
            }
        }

        /// <summary>
        /// While okVortex is set, spins the Vortex sprite and keeps the multiOndes pool busy. Dead
        /// slots respawn near centre in the vortex colour, and live ones are pulled a twentieth of
        /// the way toward centre each frame while shrinking. When okVortex is off, any live wave is
        /// removed.
        /// </summary>
        public void UpdateVortex()
        {
            if (okVortex)
            {
                // Turns 0.2 radian per frame in the negative direction.
                Vortex.rotation -= 0.2f;
            }

            foreach (GameObject ond in multiOndes)
            {
                if (okVortex)
                {
                    if (ond.alive)
                    {
                        // Moving a twentieth of the remaining gap each frame makes waves slow down
                        // as they close on centre.
                        ond.position.X += (centre.X - ond.position.X) / 20;
                        ond.position.Y += (centre.Y - ond.position.Y) / 20;
                        ond.scale -= new Vector2(0.01f, 0.01f);

                        // vie counts the wave's remaining frames.
                        if (ond.vie <= 0)
                        {
                            ond.alive = false;
                        }
                        else
                        {
                            ond.vie--;
                        }
                    }
                    else
                    {
                        // Wave colour follows Vortex.color 0 to 3; any other value leaves the
                        // slot's previous colour.
                        if (Vortex.color == 0)
                        {
                            ond.couleur = new Color(0, 230, 20);
                        }
                        else if (Vortex.color == 1)
                        {
                            ond.couleur = new Color(255, 000, 000);
                        }
                        else if (Vortex.color == 2)
                        {
                            ond.couleur = new Color(000, 170, 255);
                        }
                        else if (Vortex.color == 3)
                        {
                            ond.couleur = new Color(255, 220, 000);
                        }

                        // The spawn offset is the difference of two draws from 0–199: −199 to 199
                        // per axis, clustered near centre.
                        ond.position.X = centre.X + (random.Next(200) - random.Next(200));
                        ond.position.Y = centre.Y + (random.Next(200) - random.Next(200));
                        // Uniform scale (1.5 + 0..3) / 10, from 0.15 to 0.45.
                        ond.scale = new Vector2(1.5f + random.Next(4)) / 10;

                        // Lifetime of 30 plus −19 to 19, so 11 to 49 frames.
                        ond.vie = 30 + (random.Next(20) - random.Next(20));

                        ond.alive = true;
                    }
                }
                else if (ond.alive)
                {
                    // Turning the vortex off removes waves at once rather than letting them
                    // finish.
                    ond.alive = false;
                }
            }
        }
    }
}
