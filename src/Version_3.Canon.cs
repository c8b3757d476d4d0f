/*
 * Runs the per-frame enemy logic of the cannon mode and the level progression that goes with it.
 * UpdateEnemiCanon recycles dead objects from the multienemi pool into new enemies when a shared
 * countdown expires. It moves each living enemy in a straight line toward CanonSocle and tests it
 * against the base and against every live bullet in multiBoulet. It also updates per-player hit
 * statistics, the score multiplier and niveauJeu. UpdateLevelCanon reads niveauJeu to grow the
 * Level gauge, and when the gauge reaches full size it either ends the game or clears every pool
 * and raises the difficulty. Both methods share timeenemi, newCrea, chronoLevel and the exploType,
 * exploType2 and exploExplo explosion counters with each other and with the rest of the Version_3
 * game class.
 */
using System;
using System.Net.Mail;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per frame. It first advances the spawn countdown, then handles each pooled
        /// enemy. Dead slots may be refilled, live enemies move and collide, and enemies that have
        /// been hit go through scoring, an explosion request and release back to the pool.
        /// </summary>
        public void UpdateEnemiCanon()
        {
            // The countdown keeps falling even while the game is paused or a level transition
            // runs; only the spawn itself is blocked below. Reaching zero just raises newCrea,
            // which stays raised until some dead slot actually consumes it.
            if (timeenemi <= 0)
            {
                if (!newCrea)
                {
                    newCrea = true;
                }
            }
            else
                timeenemi -= 1 / SlowPause;

            // Spawning, movement and collision all happen in this single pass, so an enemy spawned
            // here is also moved and collision-tested in the same frame.
            foreach (GameObject enemi in multienemi)
            {
                // Spawning is blocked while okPause is set or chronoLevel is still positive.
                // Enemies that are already alive keep moving and colliding below whatever these
                // flags are.
                if (!okPause && chronoLevel <= 0)
                {
                    // At most one enemy spawns per countdown expiry: the first dead slot in the
                    // pool takes the request, and newCrea is cleared at the end of this block, so
                    // later dead slots skip it.
                    if (newCrea && !enemi.alive)
                    {
                        // The colour index fixes the kill value (points), the multiplier gain
                        // (mult) and the tint: 0 gives 1 point and 0.5, 1 gives 2 and 1, 2 gives 3
                        // and 1.5, 3 gives 4 and 2. The same index decides which reaction a
                        // wrong-colour bullet triggers later.
                        enemi.color = random.Next(4);
                        if (enemi.color == 0)
                        {
                            enemi.points = 1;
                            enemi.mult = 0.5f;
                            enemi.couleur = new Color(0, 230, 20);
                        }
                        else
                            if (enemi.color == 1)
                            {
                                enemi.points = 2;
                                enemi.mult = 1;
                                enemi.couleur = new Color(255, 0, 0);
                            }
                            else
                                if (enemi.color == 2)
                                {
                                    enemi.points = 3;
                                    enemi.mult = 1.5f;
                                    enemi.couleur = new Color(0, 170, 255);
                                }
                                else
                                    if (enemi.color == 3)
                                    {
                                        enemi.points = 4;
                                        enemi.mult = 2;
                                        enemi.viteX = 8;
                                        enemi.couleur = new Color(255, 220, 0);
                                    }

                        // Picks one of the four play-area edges as the spawn side: 0 top, 1 right,
                        // 2 bottom, 3 left.
                        enemi.canon = random.Next(4);
                        if (enemi.canon == 0)
                        {
                             // X is drawn between barreG + 17.5 and barreG + 17.5 + (EnemiD − 35),
                             // so the spawn point stays 17.5 inside both ends of that span.
                             enemi.position.X = barreG.position.X + 17.5f + random.Next((int)(EnemiD - 35));
                             enemi.position.Y = 17.5f;
                            
                        }
                        else
                            if (enemi.canon == 1)
                            {
                                // Right edge, 17.5 inside barreD. Y is drawn so it stays 17.5 away
                                // from the top and bottom of the back buffer.
                                enemi.position.X = barreD.position.X - 17.5f;
                                enemi.position.Y = 17.5f + random.Next(graphics.PreferredBackBufferHeight - 35);
                            }
                            else
                                if (enemi.canon == 2)
                                {
                                    // Bottom edge: same X range as the top edge, with Y 17.5 above
                                    // the bottom of the back buffer.
                                    enemi.position.X = barreG.position.X + 17.5f + random.Next((int)(EnemiD - 35));
                                    enemi.position.Y = graphics.PreferredBackBufferHeight - 17.5f;
                                }
                                else
                                    if (enemi.canon == 3)
                                    {
                                        // Left edge, 17.5 inside barreG, with the same Y range as
                                        // the right edge.
                                        enemi.position.X = barreG.position.X + 17.5f;
                                        enemi.position.Y = 17.5f + random.Next(graphics.PreferredBackBufferHeight - 35);
                                    }
                        
                            enemi.decal = 0.5f+(enemi.color/8);

                            // Velocity is the full vector from the spawn point to the base, scaled
                            // by decal. It is computed once here and never re-aimed, so the enemy
                            // flies straight at the base position as it was at spawn time.
                            enemi.velocity.X = (CanonSocle.position.X - enemi.position.X) * enemi.decal;
                            enemi.velocity.Y = (CanonSocle.position.Y - enemi.position.Y) * enemi.decal;
                            
                            // vitesse is a temporary speed modifier that starts at zero.
                            // Wrong-colour hits push it away from zero, and the recovery code
                            // below eases it back.
                            enemi.vitesse = 0;

                            // Placeholder sprite. Setting type to -1 matches no typeEnemis value,
                            // so the sprite-selection block further down reloads the proper sprite
                            // on the enemy's first update.
                            enemi.sprite = Content.Load <Texture2D>(@"Sprites\Couleurs\enemi_type5");
                            enemi.type = -1;

                            // vie set to zero means the enemy is not in the invisible phase. With
                            // Alpha 1 it starts fully visible.
                            enemi.vie = 0;
                            enemi.Alpha = 1;
                            enemi.scale = new Vector2(1.0F, 1);
                            enemi.taille = 1;
                          // The colour index doubles as the column of the sprite sheet.
                          enemi.frameX = (int)enemi.color;
                          // calcule marks the enemy as not yet scored. The scoring block clears
                          // it, so a kill or a base hit is counted once.
                          enemi.calcule = true;

                          enemi.boujaleat = random.Next(2);
                          if (enemi.boujaleat == 0) { enemi.boujX = true; } else { enemi.boujX = false; }
                          
                            enemi.difX = enemi.velocity.X;
                            enemi.difY = enemi.velocity.Y;
                            
                            // Stores the current NBenemi in the enemy. After scoring, this number
                            // is copied into Effectmini.
                            enemi.number = NBenemi;

                            enemi.effect = 1;
                            // Clears every per-life flag left over from the slot's previous use,
                            // since pool objects are reused rather than recreated.
                            enemi.touche = false; enemi.miss = false; enemi.visible = true; enemi.enjeu = false; enemi.explo = false;

                            // Each colour plays its own spawn cue.
                            if (enemi.color == 0)
                            {
                                soundBank.PlayCue("crea_2");
                            }
                            else
                                if (enemi.color == 1)
                                {
                                    soundBank.PlayCue("crea_3");
                                }
                                else
                                    if (enemi.color == 2)
                                    {
                                        soundBank.PlayCue("crea_1");
                                    }
                                    else
                                        if (enemi.color == 3)
                                        {
                                            soundBank.PlayCue("crea_4");
                                        }


                            // Resets the countdown: (1000 − (reglageCrea + niveauJeu × 1.5)) / 15.
                            // With both at 0 this is about 66.7, so roughly 67 frames pass before
                            // the next spawn when SlowPause is 1. Raising either value shortens
                            // the wait.
                            enemi.alive = true;
                            timeenemi = (1000-(reglageCrea+(niveauJeu*1.5f)))/(15);

                            newCrea = false;
                    }
                }
                if (enemi.alive)
                {
                    // touche marks an enemy that has hit the base or been hit by a matching
                    // bullet. While it is false the enemy is still in play.
                    if (!enemi.touche)
                    {
                        // Box overlap test: the enemy's half-size is 15 times its scale, and the
                        // base's half-size is 60% of its sprite's half width and height.
                        if (enemi.position.X + 15 * enemi.scale.X >= CanonSocle.position.X - CanonSocle.sprite.Width / 2 * 0.6F
                            && enemi.position.X - 15 * enemi.scale.X <= CanonSocle.position.X + CanonSocle.sprite.Width / 2 * 0.6F
                            && enemi.position.Y + 15 * enemi.scale.Y >= CanonSocle.position.Y - CanonSocle.sprite.Height / 2 * 0.6F
                            && enemi.position.Y - 15 * enemi.scale.Y <= CanonSocle.position.Y + CanonSocle.sprite.Height / 2 * 0.6F)
                        {
                            // A base hit shakes all four controllers at strength 30. It advances
                            // CanonVie.frameY, the damage frame that UpdateLevelCanon resets to 0
                            // on a new level. contact false sends the scoring block down its
                            // penalty path.
                            VibreLeft1 = 30;
                            VibreLeft2 = 30;
                            VibreLeft3 = 30;
                            VibreLeft4 = 30;
                            CanonVie.frameY += 1;
                            enemi.contact = false;
                            enemi.explo = true;
                            enemi.touche = true;
                        }

                        // Bullets are tested only while the enemy is untouched. After a base hit
                        // or a matching bullet, no further bullet interacts with it this frame.
                        foreach (GameObject Boulet in multiBoulet)
                        {
                            if (Boulet.alive && !enemi.touche)
                            {
                                // Same box test against a bullet with half-size 7.5.
                                if (enemi.position.X + 15 * enemi.scale.X >= Boulet.position.X - 15 / 2f
                                    && enemi.position.X - 15 * enemi.scale.X <= Boulet.position.X + 15 / 2f
                                    && enemi.position.Y + 15 * enemi.scale.Y >= Boulet.position.Y - 15 / 2f
                                    && enemi.position.Y - 15 * enemi.scale.Y <= Boulet.position.Y + 15 / 2f)
                                {
                                    // A bullet matches if its colour equals the enemy's or if its
                                    // colour is 4, which matches any enemy.
                                    if (enemi.color == Boulet.color || Boulet.color == 4)
                                    {
                                        
                                        // The shooter's counters change: valid hits and total hits
                                        // go up, maxPnSaveSuite counts the current run of correct
                                        // hits, and PnSaveSuite keeps the longest run seen.
                                        if (Boulet.joueur == 1)
                                        {
                                            P1SaveValide++;
                                            P1SaveTouch++;
                                            maxP1SaveSuite++;
                                            if (P1SaveSuite < maxP1SaveSuite)
                                            {
                                                P1SaveSuite = maxP1SaveSuite;
                                            }
                                            
                                        }
                                        else if (Boulet.joueur == 2)
                                        {
                                            P2SaveValide++;
                                            P2SaveTouch++;

                                            maxP2SaveSuite++;
                                            if (P2SaveSuite < maxP2SaveSuite)
                                            {
                                                P2SaveSuite = maxP2SaveSuite;
                                            }
                                        }
                                        else if (Boulet.joueur == 3)
                                        {
                                            P3SaveValide++;
                                            P3SaveTouch++;

                                            maxP3SaveSuite++;
                                            if (P3SaveSuite < maxP3SaveSuite)
                                            {
                                                P3SaveSuite = maxP3SaveSuite;
                                            }
                                        }
                                        else if (Boulet.joueur == 4)
                                        {
                                            P4SaveValide++;
                                            P4SaveTouch++;

                                            maxP4SaveSuite++;
                                            if (P4SaveSuite < maxP4SaveSuite)
                                            {
                                                P4SaveSuite = maxP4SaveSuite;
                                            }
                                        }
                                        
                                        // Only a matching hit sets touche and contact true, which
                                        // ends the enemy's flight and gives the reward in the
                                        // scoring block.
                                        NBCouleur += enemi.mult;
                                        enemi.contact = true;
                                        enemi.touche = true;
                                    }
                                    else
                                    {
                                        // Wrong colour: the shooter's run is reset to 0 and their
                                        // controller shakes at 15. touche stays false, so the
                                        // enemy keeps flying and reacts according to its colour.
                                        if (Boulet.joueur == 1)
                                        {
                                            P1SaveTouch++;
                                            P1SaveErreur++;
                                            maxP1SaveSuite = 0;
                                            VibreLeft1 = 15;
                                        }
                                        else if (Boulet.joueur == 2)
                                        {
                                            P2SaveTouch++;
                                            P2SaveErreur++;
                                            maxP2SaveSuite = 0;
                                            VibreLeft2 = 15;
                                        }
                                        else if (Boulet.joueur == 3)
                                        {
                                            P3SaveTouch++;
                                            P3SaveErreur++;
                                            maxP3SaveSuite = 0;
                                            VibreLeft3 = 15;
                                        }
                                        else if (Boulet.joueur == 4)
                                        {
                                            P4SaveTouch++;
                                            P4SaveErreur++;
                                            maxP4SaveSuite = 0;
                                            VibreLeft4 = 15;
                                        }

                                        // Colour reactions: green gets vitesse −100 (pushed
                                        // backward), red shrinks its target size by 0.2, blue gets
                                        // vie 50 (vanishes for a while), yellow gets vitesse +50
                                        // (speeds up).
                                        if (enemi.color == 0)
                                        {
                                            enemi.vitesse -= 100;
                                        }
                                        else
                                            if (enemi.color == 1)
                                            {
                                                // Red's target size goes 1 → 0.8 → 0.6 → 0.4 → 0.2.
                                                // Below 0.3 it stops shrinking, so four wrong hits
                                                // reach the minimum.
                                                if (enemi.taille >= .3F)
                                                {
                                                    enemi.taille -= .2F;
                                                }
                                            }
                                            else
                                                if (enemi.color == 2)
                                                {
                                                    enemi.vie = 50;
                                                }
                                                else
                                                    if (enemi.color == 3)
                                                    {
                                                        enemi.vitesse += 50;
                                                    }

                                        
                                        enemi.contact = false; 
                                    }

                                    // A bullet is used up by any overlap, matching or not.
                                    Boulet.alive = false; 
                                    enemi.explo = true;
                                }
                            }

                        }

                        // Green recovers from a negative vitesse by 1 per frame while it is
                        // strictly inside the play area. It is zeroed as soon as it leaves, so a
                        // backward push can't carry it out of the field.
                        if (enemi.color == 0)
                        {
                            if (enemi.vitesse < 0)
                            {
                                if (enemi.position.X > barreG.position.X + 17.5F
                                    && enemi.position.X < barreD.position.X - 17.5F
                                    && enemi.position.Y > 17.5F
                                    && enemi.position.Y < graphics.PreferredBackBufferHeight - 17.5F)
                                {
                                    enemi.vitesse += 1;
                                }
                                else
                                {
                                    enemi.vitesse = 0;
                                }
                            }
                            else
                            {
                                enemi.vitesse = 0;
                            }

                        }
                        else
                            if (enemi.color == 3)
                            {
                                if (enemi.vitesse > 0)
                                {
                                    enemi.vitesse -= 1;
                                }
                                else
                                {
                                    enemi.vitesse = 0;
                                }
                            }

                        // Each frame the enemy moves velocity × (1 + vitesse/20) × (0.75 +
                        // NbPlayer/4) / (550 × SlowPause). With vitesse 0, a speed factor of 1 and
                        // SlowPause 1, decal 0.5 covers 1/1100 of the spawn-to-base distance per
                        // frame. At vitesse −100 the first factor is −4, so a green enemy moves
                        // backward; it stands still at −20.
                        enemi.position.X += enemi.velocity.X * (1 + enemi.vitesse / 20) * (.75f+NbPlayer/4) / (550.0F * SlowPause);
                        enemi.position.Y += enemi.velocity.Y * (1 + enemi.vitesse / 20) * (.75f+NbPlayer/4) / (550.0F * SlowPause);
                        
                        // Fade handling. A visible enemy eases Alpha back up by 0.05 unless malus
                        // is set. Once vie is positive, Alpha drops by 0.05 per frame, and only
                        // when it reaches zero does vie count down. A blue hit therefore gives
                        // about 20 frames of fade-out, 50 frames invisible, then about 20 frames
                        // of fade-in.
                        if (enemi.vie <= 0)
                        {
                            if (!enemi.malus)
                            {
                                if (enemi.Alpha < 1)
                                {
                                    enemi.Alpha += .05F;
                                }
                            }
                        }
                        else
                        {
                            if (enemi.Alpha > 0)
                            {
                                enemi.Alpha -= .05F;
                            }
                            else
                            {
                                enemi.vie -= 1;
                            }
                        }

                        // The drawn scale eases down by 0.01 per frame toward taille, so a red
                        // shrink from 1 to 0.8 takes about 20 frames. It only ever shrinks here.
                        if (enemi.scale.X > enemi.taille)
                        {
                            enemi.scale.X -= .01F;
                            enemi.scale.Y = enemi.scale.X;
                        }
                        
                        // In single player the sprite set follows the first active player, checked
                        // in order 1 to 4. In multiplayer it is set to 5.
                        if (!multiplayer)
                        {
                            if (activePlayer1 == true)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (activePlayer2 == true)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            else if (activePlayer3 == true)
                            {
                                if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                            else if (activePlayer4 == true)
                            {
                                if (typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }
                            }
                        }
                        else
                        {
                            if (typeEnemis != 5)
                            {
                                typeEnemis = 5;
                            }
                        }

                        // typeEnemis n maps to sprite file enemi_type(n+1). A value outside 0 to
                        // 12 matches no branch, so enemi.type keeps differing and the check
                        // repeats every frame without loading anything.
                        if (enemi.type != typeEnemis)
                        {
                            if (typeEnemis == 0)
                            {
                                enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type1");
                                enemi.type = 0;
                            }
                            else
                                if (typeEnemis == 1)
                                {
                                    enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type2");
                                    enemi.type = 1;
                                }
                                else
                                    if (typeEnemis == 2)
                                    {
                                        enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type3");
                                        enemi.type = 2;
                                    }
                                    else
                                        if (typeEnemis == 3)
                                        {
                                            enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type4");
                                            enemi.type = 3;
                                        }
                                        else
                                            if (typeEnemis == 4)
                                            {
                                                enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type5");
                                                enemi.type = 4;
                                            }
                                            else
                                                if (typeEnemis == 5)
                                                {
                                                    enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type6");
                                                    enemi.type = 5;
                                                }
                                                else
                                                    if (typeEnemis == 6)
                                                    {
                                                        enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type7");
                                                        enemi.type = 6;
                                                    }
                                                    else
                                                        if (typeEnemis == 7)
                                                        {
                                                            enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type8");
                                                            enemi.type = 7;
                                                        }
                                                        else
                                                            if (typeEnemis == 8)
                                                            {
                                                                enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type9");
                                                                enemi.type = 8;
                                                            }
                                                            else
                                                                if (typeEnemis == 9)
                                                                {
                                                                    enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type10");
                                                                    enemi.type = 9;
                                                                }
                                                                else
                                                                    if (typeEnemis == 10)
                                                                    {
                                                                        enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type11");
                                                                        enemi.type = 10;
                                                                    }
                                                                    else
                                                                        if (typeEnemis == 11)
                                                                        {
                                                                            enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type12");
                                                                            enemi.type = 11;
                                                                        }
                                                                        else
                                                                            if (typeEnemis == 12)
                                                                            {
                                                                                enemi.sprite = Content.Load<Texture2D>(@"Sprites\Couleurs\enemi_type13");
                                                                                enemi.type = 12;
                                                                            }
                        }
                    }
                    else
                        if (enemi.calcule)
                        {
                            if (enemi.contact)
                            {
                                soundBank.PlayCue("touchgood");
                                // The multiplier is raised before the points are computed, so a
                                // kill counts its own gain. With levelup 0, multMult 1,
                                // Multiplicateur 1 and no bonuses, a yellow kill makes the
                                // multiplier 3 and adds 4 × 3 = 12 points.
                                Multiplicateur += enemi.mult * (1 + (levelup / 4)) * multMult;
                                maxpoints += enemi.points * (1 + (levelup / 4)) * (Multiplicateur + multBonus + BonusSuite + supBonus);
                                totalscore.resus = true; 
                                // Each good kill advances niveauJeu, which UpdateLevelCanon turns
                                // into level progress. The step depends on maxNiveau.
                                niveauJeu += 5 / ((1 + maxNiveau) / 2);
                                suite++;
                                compterScore = true;
                            }
                            else
                            {
                                // A base hit halves the multiplier whenever it exceeds 1, and
                                // zeroes the kill run and its bonus. BonusSuite and testBonusSuite
                                // are both cleared.
                                soundBank.PlayCue("touchbad");
                                if (Multiplicateur > 1)
                                {
                                    Multiplicateur -= (Multiplicateur * 50) / 100;
                                }
                                suite = 0;
                                BonusSuite = 0;
                                testBonusSuite = 0;
                                totalscore.resus = false;
                            }

                            // exploExplo counts non-vortex enemies that are between scoring and
                            // removal. It goes up by 1 here and down by 1 in the removal step.
                            if (!enemi.vortex)
                            {
                                 exploExplo+=1;
                            }

                            // Shows the score popup at half opacity for a vie of 40.
                            timeMulti = 30;

                            totalscore.vie = 40;
                            totalscore.Alpha = 0.5F;
                            totalscore.alive = true;

                            // Effectmini receives the spawn number recorded at creation, and
                            // Effectmax is lowered by one for each scored enemy.
                            Effectmini = enemi.number;
                            Effectmax-=1;
                            enemi.calcule = false;
                        }
                        else
                            if (enemi.explo == true)
                            {
                                if (exploType < exploType2 + 2)
                                {
                                    exploType += 2;
                                }
                                else
                                {
                                    // The enemy's position and tint are handed to the explosion
                                    // code through these shared fields, and goExplo raises the
                                    // request.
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
                                // Final step: the slot is parked off-screen at (−20, −20) and
                                // marked dead, which makes it available to the spawn block again.
                                if (!enemi.vortex)
                                {
                                    exploExplo-=1;
                                }
                                enemi.position = new Vector2(-20, -20);
                                enemi.alive = false;
                            }
                }

            }

        }

        /// <summary>
        /// Turns niveauJeu into the size of the Level gauge. When the gauge is full, the game
        /// either ends (the Rang counter has reached 10) or moves to the next level with every pool
        /// cleared and the spawn rate raised. Once Perdu is set, none of this runs.
        /// </summary>
        public void UpdateLevelCanon()
        {
            if (!Perdu)
            {
                // The gauge tracks 0.55 + niveauJeu × 45 / 10000. It only grows here, so a drop in
                // niveauJeu never shrinks it.
                if (Level.scale.X < .55f + (niveauJeu * 45 / 10000))
                {
                    Level.scale.X = .55f + (niveauJeu * 45 / 10000);
                    Level.scale.Y = Level.scale.X;
                }
                if (Level.scale.X >= 1)
                {
                    soundBank.PlayCue("victoire");
                    // Rang.frameX counts completed levels. Once it reaches 10, a full gauge ends
                    // the game instead of starting another level.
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
                        // The score shown between levels is maxpoints rounded down, placed 98
                        // pixels below the vertical centre.
                        score = (float)Math.Floor(maxpoints);
                        totalscore.position.Y = graphics.PreferredBackBufferHeight / 2 + 98;

                        totalscore.score =(float)Math.Floor(maxpoints);
                        totalscore.Alpha = 1;
                        aliveMulti = true; totalscore.resus = true; totalscore.alive = true;

                        // A positive chronoLevel blocks spawning in UpdateEnemiCanon until other
                        // code brings it back to zero or below.
                        chronoLevel = 100f; vueLevel.alive = true;

                        // The explosion counters are reset directly because enemies are killed
                        // below without going through the removal step that would decrement
                        // exploExplo.
                        exploType = 0;
                        exploType2 = 0;
                        exploExplo = 0;

                        goExplo = false;

                        foreach (GameObject Boulet in multiBoulet)
                        {
                            Boulet.alive = false;
                        }

                        // Enemies are killed without scoring or explosions, and their positions
                        // are left where they are. Spawning overwrites position and every per-life
                        // flag anyway.
                        foreach (GameObject enemi in multienemi)
                        {
                            if (enemi.alive)
                            {
                                enemi.alive = false;
                            }
                        }

                        foreach (GameObject explo in multiexplo)
                        {
                            if (explo.alive)
                            {
                                explo.alive = false;
                            }
                        }

                        // Repairs the base and puts the four cannons back at their starting
                        // angles.
                        CanonVie.frameY = 0;
                        CanonP1.rotation = 2.05f; CanonP2.rotation = -2.05f; CanonP3.rotation = 1.05f; CanonP4.rotation = -1.05f;
                        // levelup enters the scoring formula as (1 + levelup/4), so each level
                        // raises both multiplier gain and points per kill.
                        maxNiveau++; levelup++;

                        vitRang += .25f;
                        Rang.frameX += 1;

                        // reglageCrea is subtracted in the spawn countdown. If maxNiveau becomes 1
                        // here, it rises by 145 and the interval falls from about 66.7 to (1000 −
                        // 145)/15 = 57 frames, before niveauJeu is counted. Later levels add
                        // smaller steps.
                        reglageCrea += 145/ (maxNiveau);

                        // Requests an immediate spawn, which happens on the first frame after
                        // chronoLevel stops blocking.
                        newCrea = true;
                        NbEnemi = 100f/ (5 / ((1 + maxNiveau) / 2));
                        // Gauge and progress restart from the bottom for the new level.
                        Level.scale = new Vector2(0.55F, 0.55F);
                        level = 0;

                        niveauJeu = 0;

                    }

                }
            }
        }
    }
}
