/*
 * Renders every frame through one XNA Draw override that only reads state: flags and counters set
 * elsewhere in the partial class pick each branch, and nothing here changes them. All sprites and
 * text go through a single SpriteBatch that is opened once at the top and closed once at the
 * bottom, so the order of the calls is the paint order. The path runs from a loading bar, to a
 * loading image, to the full scene: the starfield, the start and language screens, the arcade or
 * endurance playfield, the menu overlays (score, options, medals, how-to), the HUD, the signed-in
 * gamer pictures, the per-player stats table and the multiplayer lane names. Most animated pieces
 * take one cell of a sprite sheet chosen by a frameX or frameY counter. Most menu items multiply
 * their own Alpha by MenuFont.Alpha, so the whole menu fades together.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        #region Dessin
        /// <summary>
        /// The game loop calls this once per frame with the state Update left behind, so a flag set
        /// in Update shows in that frame's picture. It must leave the SpriteBatch closed, and the
        /// single End near the bottom does that on every path, because no branch returns early.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            ///Chargement arriere plan
            graphics.GraphicsDevice.Clear(Color.Black);
            // Deferred sorting keeps submission order, so each later Draw paints over earlier ones
            // and moving a block up or down changes what sits on top. NonPremultiplied blending
            // treats the alpha in each Color as plain opacity. That is why tints here are built
            // straight from float alphas such as MenuFont.Alpha without first scaling their RGB.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The background is drawn on every frame, before anything else. It is centred on
            // centre through an origin of half its size (integer division, so a width of 801 gives
            // 400) and tinted by arrierePlan's three channel fields, each divided by 255f into the
            // 0–1 range. For Red 255, Green 128, Blue 0 the tint is about (1, 0.5, 0, 1).
            spriteBatch.Draw(arrierePlan.sprite, centre, null, new Color(new Vector4(arrierePlan.Red / 255f, arrierePlan.Green / 255f, arrierePlan.Blue / 255f, 1)), 0, new Vector2(arrierePlan.sprite.Width / 2, arrierePlan.sprite.Height / 2), 1, SpriteEffects.None, 0);

            //Chargement du jeu
            if (ColorLoading == false)
            {
                //Affichage du load 0%
                Rectangle blockF = new Rectangle(0, 0, barreLoad.frameX, 96);

                //Affichage    
                spriteBatch.Draw(fontLoad.sprite, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), blockF, Color.White, 0, new Vector2(400/2, 96/2), 1, SpriteEffects.None, 0);
                // While ColorLoading is false, only the loading bar shows. fontLoad is cropped to
                // frameX columns by 96 rows, so it is revealed from the left as frameX grows:
                // frameX 200 shows the left 200 columns. The full barreLoad image is then laid
                // over it. Both use origin (200, 48), half of a 400×96 area, so both centre on the
                // back-buffer midpoint. A bar of another size needs this origin changed.
                spriteBatch.Draw(barreLoad.sprite, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), null, Color.White, 0, new Vector2(400 / 2, 96 / 2), 1, SpriteEffects.None, 0);
            }
            else
            {
                // After loading, vueChargement.alive chooses between the full scene and a single
                // loading image (the else branch near the end). The language overlay after this
                // if/else runs in both cases, so it can also sit over the loading image.
                if (vueChargement.alive == false)
                {
                    //Affichage des etoiles multifond
                    foreach (GameObject BgStar in multifont)
                    {
                        // Background stars borrow arrierePlan's RGB but keep their own Alpha. They
                        // are drawn at four times their scale around the point (15, 15) of their
                        // texture, and dead stars in the list are only skipped, not removed.
                        if (BgStar.alive == true)
                        {
                            //Affichage
                            spriteBatch.Draw(BgStar.sprite, BgStar.position, null, new Color(new Vector4(arrierePlan.Red / 255f, arrierePlan.Green / 255f, arrierePlan.Blue / 255f, BgStar.Alpha)), 0, new Vector2(15, 15), BgStar.scale * 4, SpriteEffects.None, 0);
                        }
                    }

                    //Affichage des etoiles multifond
                    foreach (GameObject StarBase in multiStarfont)
                    {
                        // The NbStarFont test is inside the loop, so when NbStarFont is 2 or less
                        // the list is still walked but nothing is drawn. Opacity is StarBase.Alpha
                        // divided by 100, then scaled by AlphaStar, so an Alpha of 100 gives
                        // exactly AlphaStar. Each star uses its own RGB at 1.1 times its scale.
                        if ((StarBase.alive == true) && (NbStarFont > 2))
                        {
                            //Affichage
                            spriteBatch.Draw(StarBase.sprite, StarBase.position, null, new Color(new Vector4(StarBase.Red / 255f, StarBase.Green / 255f, StarBase.Blue / 255f, (StarBase.Alpha / 100 * AlphaStar))), 0, new Vector2(15, 15), StarBase.scale * 1.1f, SpriteEffects.None, 0);
                        }
                    }

                    //Affichage menu
                    if (((StartJeu == true) || (TestDebut == true)) && (Connexion == true))
                    {
                        //Affichage du menu start connect
                        spriteBatch.Draw(MenuFont.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(MenuFont.sprite.Width / 2, MenuFont.sprite.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        // Reached only when the connect backdrop above is not showing. Connexion
                        // together with StartJeu or TestDebut draws just MenuFont and skips this
                        // whole branch, including the trial panel. From here on, StartJeu chooses
                        // between the game scene with its menus and the start page.
                        if (StartJeu == true)
                        {
                            //Affichage jeu démo
                            if ((DecoMU == false) && (goPlay == true) && (OptionJeu == false) && (Perdu == false) && (Pause == false) && (StopJeu == false) && (Option == false) && (HowTo == false))
                            {
                                /***************************************************************************************\
                                 *                                    MODE ARCADE                                      *
                                \***************************************************************************************/
                                if (changeMode == 0)
                                {
                                    //Affichage des Vues
                                    if (vueLevel.alive == true)
                                    {
                                        // The playfield only draws while goPlay is set and no
                                        // menu, pause, loss, stop or disconnect flag is raised. In
                                        // arcade mode (changeMode 0) the level banner is a
                                        // vertical strip of 370×70 cells; frameY picks the row, so
                                        // frameY 2 reads from y 140. It is drawn unscaled with its
                                        // top-left at vueLevel.position.
                                        Rectangle blockVueLevel = new Rectangle(0, vueLevel.frameY * 70, 370, 70);
                                        spriteBatch.Draw(vueLevel.sprite, vueLevel.position, blockVueLevel, Color.White);
                                    }

                                    //Affichage des Rang
                                    if ((vueLevel.alive == false) && (startFont.alive == false))
                                    {
                                        // The rank and level gauges appear only after both the
                                        // level banner and the countdown are gone. Any changeStyle
                                        // other than 1 uses flat bars; changeStyle 1 uses round
                                        // gauges.
                                        if (changeStyle != 1)
                                        {
                                            // Rank bar: the source width is frameX × 52, so frameX
                                            // 3 shows 156 pixels of an 8-pixel-tall strip. Origin
                                            // (0, 4) anchors the left end at mid-height. The X
                                            // scale is Level.scale.X × 1.01, the same factor the
                                            // level bar and its frame use, so all three stretch
                                            // together.
                                            Rectangle blockRang = new Rectangle(0, 0, Rang.frameX * 52, 8);
                                            spriteBatch.Draw(Rang.sprite, Rang.position, blockRang, Color.White, 0, new Vector2(0, 4), new Vector2(Level.scale.X * 1.01f, 1), SpriteEffects.None, 0);

                                            // Level bar: frameX is used directly as a pixel width,
                                            // so frameX 120 reveals 120 columns of a 7-pixel
                                            // strip. It is anchored at its left end, with origin y
                                            // 3.5, half the strip height.
                                            Rectangle blockLevel = new Rectangle(0, 0, Level.frameX, 7);
                                            spriteBatch.Draw(Level.sprite, Level.position, blockLevel, Color.White, 0, new Vector2(0, 3.5f), new Vector2(Level.scale.X * 1.01f, 1), SpriteEffects.None, 0);

                                            // The level frame is drawn after the two bars, so it
                                            // covers them. It takes the whole texture, only its
                                            // width follows the level scale, and it is anchored 5
                                            // units below its top-left corner.
                                            spriteBatch.Draw(fontLevel.sprite, fontLevel.position, null, Color.White, 0, new Vector2(0, 5), new Vector2(Level.scale.X * 1.01f, 1), SpriteEffects.None, 0);
                                        }
                                        else
                                        {
                                            //Affichage RangAuto
                                            Rectangle blockRang = new Rectangle((Rang.frameX - 1) * 120, 0, 120, 120);
                                            // Round rank gauge: the cells are 120×120 and sit side
                                            // by side, and frameX counts from 1, so frameX 1 reads
                                            // x 0 and frameX 3 reads x 240. Origin (60, 60) is the
                                            // cell centre, so the cell centres on Rang.position;
                                            // the level ring then rotates about its own centre.
                                            spriteBatch.Draw(Rang.sprite, Rang.position, blockRang, Color.White, 0, new Vector2(60, 60), 1, SpriteEffects.None, 0);

                                            //Affichage LevelRond
                                            spriteBatch.Draw(Level.sprite, Level.position, null, Color.White, Level.rotation, new Vector2(Level.sprite.Width / 2, Level.sprite.Height / 2), Level.scale, SpriteEffects.None, 0);

                                            //Affichage Fond interieur Level
                                            spriteBatch.Draw(fontLevel.sprite, fontLevel.position, null, Color.White, 0, new Vector2(fontLevel.sprite.Width / 2, fontLevel.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                        }
                                    }
                                }
                                /***************************************************************************************\
                                 *                                    MODE EDURANCE                                    *
                                \***************************************************************************************/
                                else if (changeMode == 1)
                                {
                                    //Affichage ZenBonus
                                    if (BonusAleat.alive == true)
                                    {
                                        // Endurance mode: the random bonus uses the short Draw
                                        // overload, so its top-left corner sits at position, and
                                        // it is neither rotated nor scaled.
                                        spriteBatch.Draw(BonusAleat.sprite, BonusAleat.position, null, Color.White);
                                    }

                                    //Affichage des tires
                                    foreach (GameObject Tire in multiTire)
                                    {
                                        //Affichage
                                        if (Tire.alive == true)
                                        {
                                            // Shots rotate about their top-left corner (origin 0,
                                            // 0), so changing rotation swings each sprite around
                                            // its start point instead of spinning it in place.
                                            spriteBatch.Draw(Tire.sprite, Tire.position, null, Color.White, Tire.rotation, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                                        }
                                    }

                                    //Affichage du vortex
                                    if (Vortex.alive == true)
                                    {
                                        // Vortex frames are square cells whose side equals the
                                        // sheet height, laid left to right: with a 200-pixel-tall
                                        // sheet, frameX 2 reads x 400 to 600. The vortex is placed
                                        // at centre every time and is rotated and scaled from
                                        // there.
                                        Rectangle blockVortex = new Rectangle(Vortex.frameX * Vortex.sprite.Height, 0, Vortex.sprite.Height, Vortex.sprite.Height);
                                        // The origin x is a quarter of the whole sheet width minus
                                        // 30, not half of one cell, and y is half the height. For
                                        // an 800×200 sheet that gives (170, 100), so a sheet with
                                        // a different number of frames moves the pivot.
                                        spriteBatch.Draw(Vortex.sprite, centre, blockVortex, Color.White, Vortex.rotation, new Vector2(Vortex.sprite.Width / 4 - 30, Vortex.sprite.Height / 2), Vortex.scale, SpriteEffects.None, 0);
                                    }

                                    //Affichage des vagues
                                    foreach (GameObject Ond in multiOndes)
                                    {
                                        //Affichage
                                        if (Ond.alive == true)
                                        {
                                            // Waves are tinted with their own couleur at full
                                            // opacity and scaled about their centre, so a growing
                                            // scale enlarges each one in place around its
                                            // position.
                                            spriteBatch.Draw(Ond.sprite, Ond.position, null, new Color(Ond.couleur, 1), 0, new Vector2(Ond.sprite.Width / 2, Ond.sprite.Height / 2), Ond.scale, SpriteEffects.None, 0);
                                        }
                                    }

                                    //Affichage de zenMalus
                                    if (MalusAleat.alive == true)
                                    {
                                        // The random malus is centred on its position at scale 1,
                                        // while the bonus above is placed by its corner.
                                        spriteBatch.Draw(MalusAleat.sprite, MalusAleat.position, null, Color.White, 0, new Vector2(MalusAleat.sprite.Width / 2, MalusAleat.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    }

                                    //Affiche restant
                                    if (changeStyle != 1)
                                    {
                                        // With flat style, the endurance counter backdrop reuses
                                        // fontLevel. It is anchored at its top-left and stretched
                                        // horizontally by Level.scale.X, without the 1.01 factor
                                        // used in arcade mode.
                                        spriteBatch.Draw(fontLevel.sprite, fontLevel.position, null, Color.White, 0, new Vector2(0, 0), new Vector2(Level.scale.X, 1), SpriteEffects.None, 0);
                                    }
                                }

                                //Affichage des Bonus Multi
                                foreach (GameObject Bonus in multiBonus)
                                {
                                    //Affichage
                                    if (Bonus.alive == true)
                                    {
                                        // Bonus pop-ups draw in every mode, after the
                                        // mode-specific objects, so they appear over them. The
                                        // alpha is Alpha / 100, so 100 is fully opaque. The origin
                                        // x grows by 16 per character, scaled by Bonus.scale: a
                                        // 3-character text gets origin x 48, so longer text is
                                        // pulled further left of position.
                                        spriteBatch.DrawString(font, Bonus.text.ToString(), Bonus.position, new Color(Bonus.couleur, Bonus.Alpha / 100), 0, new Vector2(Bonus.text.Length * 16, 0), Bonus.scale, SpriteEffects.None, 0);
                                    }
                                }

                                //Affichage des effets de bonus
                                foreach (GameObject Effects in multieffect)
                                {
                                    //Affichage
                                    if (Effects.alive == true)
                                    {
                                        // Effect sprites keep the alpha stored in their own
                                        // couleur. It is passed as the byte A, which selects the
                                        // integer 0–255 Color constructor. Each effect is centred
                                        // and scaled on its position.
                                        spriteBatch.Draw(Effects.sprite, Effects.position, null, new Color(Effects.couleur, Effects.couleur.A), 0, new Vector2(Effects.sprite.Width / 2, Effects.sprite.Height / 2), Effects.scale, SpriteEffects.None, 0);
                                    }
                                }

                                //Affichage des explosions
                                if (startFont.alive == false)
                                {
                                    // Explosion texts stay hidden while the start countdown is
                                    // running and appear only once startFont is no longer alive.
                                    foreach (GameObject Explo in multiexplo)
                                    {
                                        //Affichage
                                        if (Explo.alive == true)
                                        {
                                            // Each explosion text rotates and scales about the
                                            // fixed point (14, 25) of the string, whatever its
                                            // length, and fades through Alpha / 100.
                                            spriteBatch.DrawString(font, Explo.text.ToString(), Explo.position, new Color(Explo.couleur, Explo.Alpha / 100), Explo.rotation, new Vector2(14, 25), Explo.scale, SpriteEffects.None, 0);
                                        }
                                    }
                                }

                                //Affichage des enemis
                                foreach (GameObject Enemis in multienemi)
                                {
                                    //Affichage
                                    if ((Enemis.visible == true) && (Enemis.alive == true) && (Enemis.touche == false))
                                    {
                                        // An enemy needs visible and alive, with touche false, to
                                        // be drawn, so a hit enemy vanishes at once even while
                                        // alive is still set. Cells are 30×30 side by side, so
                                        // frameX 4 reads x 120. Origin (15, 15) is the cell
                                        // centre.
                                        Rectangle position = new Rectangle(Enemis.frameX * 30, 0, 30, 30);
                                        spriteBatch.Draw(Enemis.sprite, Enemis.position, position, new Color(Color.White, Enemis.Alpha), 0, new Vector2(15, 15), Enemis.scale, SpriteEffects.None, 0);
                                    }
                                }

                                //Affichage des vues      
                                if ((vueLevel.alive == false) && (startFont.alive == false))
                                {
                                    // The cannon and the player pads share the gate used by the
                                    // rank gauges: the banner and the countdown must be gone.
                                    // changeStyle 1 draws the central cannon; any other value
                                    // draws up to four player pads.
                                    if (changeStyle == 1)
                                    {
                                        //Affichage socle canon
                                        spriteBatch.Draw(CanonSocle.sprite, CanonSocle.position, null, Color.White, 0, new Vector2(CanonSocle.sprite.Width / 2, CanonSocle.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                        // Cannonballs are drawn before the cannon arms, so the
                                        // arms cover them. An untouched, alive ball uses a 15×15
                                        // cell whose x steps by 14 per frame (frameX 2 reads x 28)
                                        // and is centred by origin (7.5, 7.5).
                                        foreach (GameObject Boulet in multiBoulet)
                                        {
                                            //Affichage
                                            if ((Boulet.alive == true) && (Boulet.touche == false))
                                            {
                                                Rectangle position = new Rectangle(Boulet.frameX * 14, 0, 15, 15);
                                                spriteBatch.Draw(Boulet.sprite, Boulet.position, position, Color.White, 0, new Vector2(7.5f, 7.5f), Boulet.scale, SpriteEffects.None, 0);
                                            }
                                        }

                                        //Affichage canon
                                        if (activePlayer1 == true)
                                        {
                                            // Each active player's arm is drawn at the socle
                                            // position at 0.79 scale, tinted with that player's
                                            // couleur. The origin is the middle of the arm's top
                                            // edge, so rotation pivots the arm around the socle
                                            // and the arm extends away from it.
                                            spriteBatch.Draw(CanonP1.sprite, CanonSocle.position, null, CanonP1.couleur, CanonP1.rotation, new Vector2(CanonP1.sprite.Width / 2, 0), 0.79f, SpriteEffects.None, 0);
                                        }
                                        // Each activePlayer flag is tested on its own, so any mix
                                        // of the four arms can show, not only the first N. Later
                                        // players paint over earlier ones where the arms overlap.
                                        if (activePlayer2 == true)
                                        {
                                            spriteBatch.Draw(CanonP2.sprite, CanonSocle.position, null, CanonP2.couleur, CanonP2.rotation, new Vector2(CanonP2.sprite.Width / 2, 0), 0.79f, SpriteEffects.None, 0);
                                        }
                                        if (activePlayer3 == true)
                                        {
                                            spriteBatch.Draw(CanonP3.sprite, CanonSocle.position, null, CanonP3.couleur, CanonP3.rotation, new Vector2(CanonP3.sprite.Width / 2, 0), 0.79f, SpriteEffects.None, 0);
                                        }
                                        if (activePlayer4 == true)
                                        {
                                            spriteBatch.Draw(CanonP4.sprite, CanonSocle.position, null, CanonP4.couleur, CanonP4.rotation, new Vector2(CanonP4.sprite.Width / 2, 0), 0.79f, SpriteEffects.None, 0);
                                        }

                                        //Affichage tete canon
                                        spriteBatch.Draw(CanonTete.sprite, CanonSocle.position, null, Color.White, 0, new Vector2(CanonTete.sprite.Width / 2, CanonTete.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                        //Affchage vie
                                        Rectangle blockCanonVie = new Rectangle(0, CanonVie.frameY * 44, 44, 44);
                                        // The head and then the life gauge go over the arms. The
                                        // gauge uses 44×44 cells stacked downward, so frameY 2
                                        // reads y 88. Origin (22, 22) centres it on the socle, the
                                        // same point every cannon piece uses.
                                        spriteBatch.Draw(CanonVie.sprite, CanonSocle.position, blockCanonVie, Color.White, 0, new Vector2(22, 22), 1, SpriteEffects.None, 0);
                                    }
                                    else
                                    {
                                        //Affichage des bonus
                                        if (Joueur1.alive == true)
                                        {
                                            // Flat style: each living player pad shows one 100×30
                                            // row chosen by frameY (frameY 1 gives y 30). Origin
                                            // (50, 0) is the middle of the top edge, so position
                                            // marks the pad's top centre.
                                            Rectangle blockJoueur1 = new Rectangle(0, Joueur1.frameY * 30, 100, 30);
                                            spriteBatch.Draw(Joueur1.sprite, Joueur1.position, blockJoueur1, Color.White, 0, new Vector2(50, 0), Joueur1.scale, SpriteEffects.None, 0);

                                            // The streak bar is BonusSuiteP1.frameX × 2 pixels
                                            // wide and 35 tall, so frameX 25 reveals 50 pixels
                                            // from the left. It reuses the pad's position, origin
                                            // and scale so the layers line up, and the FBonusSuite
                                            // image is drawn last, over the bar.
                                            Rectangle blockJoueur1Bonus = new Rectangle(0, 0, BonusSuiteP1.frameX * 2, 35);
                                            spriteBatch.Draw(BonusSuiteP1.sprite, Joueur1.position, blockJoueur1Bonus, Color.White, 0, new Vector2(50, 0), Joueur1.scale, SpriteEffects.None, 0);
                                            spriteBatch.Draw(FBonusSuiteP1.sprite, Joueur1.position, null, Color.White, 0, new Vector2(50, 0), Joueur1.scale, SpriteEffects.None, 0);
                                        }
                                        // The four pad blocks are independent ifs gated only on
                                        // each pad's own alive flag, so the pads draw for
                                        // whichever players are alive, in order 1 to 4.
                                        if (Joueur2.alive == true)
                                        {
                                            // Player 2's pad repeats the same three layers with
                                            // its own frame counters.
                                            Rectangle blockJoueur2 = new Rectangle(0, Joueur2.frameY * 30, 100, 30);
                                            spriteBatch.Draw(Joueur2.sprite, Joueur2.position, blockJoueur2, Color.White, 0, new Vector2(50, 0), Joueur2.scale, SpriteEffects.None, 0);

                                            Rectangle blockJoueur2Bonus = new Rectangle(0, 0, BonusSuiteP2.frameX * 2, 35);
                                            spriteBatch.Draw(BonusSuiteP2.sprite, Joueur2.position, blockJoueur2Bonus, Color.White, 0, new Vector2(50, 0), Joueur2.scale, SpriteEffects.None, 0);
                                            spriteBatch.Draw(FBonusSuiteP2.sprite, Joueur2.position, null, Color.White, 0, new Vector2(50, 0), Joueur2.scale, SpriteEffects.None, 0);
                                        }
                                        if (Joueur3.alive == true)
                                        {
                                            // Player 3's pad, built the same way.
                                            Rectangle blockJoueur3 = new Rectangle(0, Joueur3.frameY * 30, 100, 30);
                                            spriteBatch.Draw(Joueur3.sprite, Joueur3.position, blockJoueur3, Color.White, 0, new Vector2(50, 0), Joueur3.scale, SpriteEffects.None, 0);

                                            Rectangle blockJoueur3Bonus = new Rectangle(0, 0, BonusSuiteP3.frameX * 2, 35);
                                            spriteBatch.Draw(BonusSuiteP3.sprite, Joueur3.position, blockJoueur3Bonus, Color.White, 0, new Vector2(50, 0), Joueur3.scale, SpriteEffects.None, 0);
                                            spriteBatch.Draw(FBonusSuiteP3.sprite, Joueur3.position, null, Color.White, 0, new Vector2(50, 0), Joueur3.scale, SpriteEffects.None, 0);
                                        }
                                        if (Joueur4.alive == true)
                                        {
                                            // Player 4's pad, built the same way.
                                            Rectangle blockJoueur4 = new Rectangle(0, Joueur4.frameY * 30, 100, 30);
                                            spriteBatch.Draw(Joueur4.sprite, Joueur4.position, blockJoueur4, Color.White, 0, new Vector2(50, 0), Joueur4.scale, SpriteEffects.None, 0);

                                            Rectangle blockJoueur4Bonus = new Rectangle(0, 0, BonusSuiteP4.frameX * 2, 35);
                                            spriteBatch.Draw(BonusSuiteP4.sprite, Joueur4.position, blockJoueur4Bonus, Color.White, 0, new Vector2(50, 0), Joueur4.scale, SpriteEffects.None, 0);
                                            spriteBatch.Draw(FBonusSuiteP4.sprite, Joueur4.position, null, Color.White, 0, new Vector2(50, 0), Joueur4.scale, SpriteEffects.None, 0);
                                        }
                                    }
                                }

                                //Affichage animation start
                                if (startFont.alive == true)
                                {
                                    //Affichage
                                    spriteBatch.Draw(startFont.sprite, centre, null, Color.White, 0, new Vector2(startFont.sprite.Width / 2, startFont.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                    //Affichage 3,2,1,Go!
                                    Rectangle blockStart = new Rectangle(startNum.frameX * 140, 0, 140, startNum.sprite.Height);
                                    // Countdown: the startFont backdrop is drawn at centre, then
                                    // one 140-pixel-wide column of startNum chosen by frameX
                                    // (frameX 2 gives x 280), centred by origin (70, half height).
                                    // It comes last in the playfield, so it covers the enemies and
                                    // pads.
                                    spriteBatch.Draw(startNum.sprite, centre, blockStart, Color.White, 0, new Vector2(70, startNum.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                }
                            }

                            //Affichage logo medaille
                            if ((Principal == true) || (Pause == true) || (StopJeu == true) || (HTPbase == true) || (HTPPlay == true) || (HTPBonus == true) || (HTPMalus == true) || (HTPMode == true) || (Medaille == true) || (Option == true) || (OptionJeu == true) || (Perdu == true) || (Credit == true) || (menuStat == true) || (DecoMU == true))
                            {
                                // Menu backdrop: any one of these fifteen flags puts MenuFont
                                // behind the menus, faded by its own Alpha. It is drawn after the
                                // playfield block and before every menu element.
                                spriteBatch.Draw(MenuFont.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(MenuFont.sprite.Width / 2, MenuFont.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            }

                            // Every menu below needs the backdrop to be visible and DecoMU to be
                            // false. Each menu then tests its own flag, so if several flags are
                            // set at once, several menus draw in the same frame.
                            if ((DecoMU == false) && (MenuFont.visible == true))
                            {
                                /***************************************************************************************\
                                 *                                AFFICHAGE MENU                                       *
                                \***************************************************************************************/
                                //Menu score
                                if ((Perdu == true) && (testPerdu == true) && (SaveScore == false) && (actualisePerdu == false))
                                {
                                    //Fleche
                                    if (multiplayer == true)
                                    {
                                        // Score screen: it needs Perdu and testPerdu, with
                                        // SaveScore and actualisePerdu both false. In multiplayer
                                        // an arrow is drawn first; its rotation is stored in
                                        // degrees and converted with TwoPi / 360, so 90 becomes
                                        // π/2 radians. Everything on this screen fades with
                                        // MenuFont.Alpha.
                                        spriteBatch.Draw(FlechePerdu.sprite, FlechePerdu.position, null, new Color(Color.White, MenuFont.Alpha), FlechePerdu.rotation * MathHelper.TwoPi / 360, new Vector2(FlechePerdu.sprite.Width / 2, FlechePerdu.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                        // The second multiplayer marker is centred on its own
                                        // position and is not rotated.
                                        spriteBatch.Draw(BoujPerdu.sprite, BoujPerdu.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(BoujPerdu.sprite.Width / 2, BoujPerdu.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    }

                                    //Score
                                    spriteBatch.Draw(menuPerdu.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(menuPerdu.sprite.Width / 2, menuPerdu.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                    // Numbers on the score sheet are anchored by an origin of 14
                                    // per digit and y 34, in unscaled font units. For maxScore
                                    // 12345 the origin x is 70, which at scale 0.8 moves the text
                                    // 56 pixels left of centre.X, 74 pixels below centre.
                                    spriteBatch.DrawString(font, maxScore.ToString(), new Vector2(centre.X, centre.Y + 74), new Color(Color.LightBlue, MenuFont.Alpha), 0, new Vector2(maxScore.ToString().Length * 14, 34), 0.8f, SpriteEffects.None, 0);

                                    // Each stat value is placed at a fixed pixel offset from
                                    // centre, not derived from menuPerdu's size. At scale 0.5 each
                                    // extra digit shifts the text 7 more pixels to the left.
                                    spriteBatch.DrawString(font, maxTouch.ToString(), new Vector2(centre.X - 167, centre.Y - 110), new Color(Color.PaleGreen, MenuFont.Alpha), 0, new Vector2(maxTouch.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, maxMiss.ToString(), new Vector2(centre.X - 76, centre.Y - 186), new Color(Color.LightCoral, MenuFont.Alpha), 0, new Vector2(maxMiss.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, maxPercentTouch.ToString(), new Vector2(centre.X + 40, centre.Y - 196), new Color(Color.YellowGreen, MenuFont.Alpha), 0, new Vector2(maxPercentTouch.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);

                                    if (changeMode == 0)
                                    {
                                        // Arcade mode shows the best level at cercle1. It draws
                                        // vuemaxNiveau but takes the digit count for the origin
                                        // from maxNiveau.
                                        spriteBatch.DrawString(font, vuemaxNiveau.ToString(), cercle1, new Color(Color.Plum, MenuFont.Alpha), 0, new Vector2(maxNiveau.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    }
                                    else
                                    {
                                        // Endurance mode shows the time as minutes, one quote,
                                        // seconds, then two quotes. The origin counts both
                                        // numbers' digits plus 1.5 for the marks: 3 min 7 s gives
                                        // "3' 7''" and origin x (1 + 1 + 1.5) × 14 = 49.
                                        spriteBatch.DrawString(font, maxMinutes.ToString() + "' " + maxSecondes.ToString() + "''", cercle1, new Color(Color.Plum, MenuFont.Alpha), 0, new Vector2((maxMinutes.ToString().Length + maxSecondes.ToString().Length + 1.5f) * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    }

                                    // Right-hand column: the valid, error and percent values use
                                    // the same 14-per-digit origin at 0.5 scale, each at its own
                                    // offset from centre.
                                    spriteBatch.DrawString(font, maxValide.ToString(), new Vector2(centre.X + 142, centre.Y - 141), new Color(Color.PaleGreen, MenuFont.Alpha), 0, new Vector2(maxValide.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, maxErreur.ToString(), new Vector2(centre.X + 197, centre.Y - 37), new Color(Color.LightCoral, MenuFont.Alpha), 0, new Vector2(maxErreur.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, maxPercentValide.ToString(), new Vector2(centre.X + 185, centre.Y + 81), new Color(Color.YellowGreen, MenuFont.Alpha), 0, new Vector2(maxPercentValide.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);

                                    spriteBatch.DrawString(font, maxSuite.ToString(), new Vector2(centre.X + 110, centre.Y + 168), new Color(Color.AntiqueWhite, MenuFont.Alpha), 0, new Vector2(maxSuite.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                    // The multiplier sits 1 pixel left of cercle7 rather than at
                                    // an offset from centre.
                                    spriteBatch.DrawString(font, maxMult.ToString(), new Vector2(cercle7.X - 1, cercle7.Y), new Color(Color.Khaki, MenuFont.Alpha), 0, new Vector2(maxMult.ToString().Length * 14, 34), 0.5f, SpriteEffects.None, 0);
                                }

                                //Menu How To Play
                                if (HowTo == true)
                                {
                                    // How-to pages: vuePlay is the page for both the play and mode
                                    // sub-pages.
                                    if ((HTPPlay == true) || (HTPMode == true))
                                    {
                                        spriteBatch.Draw(vuePlay.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vuePlay.sprite.Width / 2, vuePlay.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    }
                                    // When none of HTPPlay, HTPbase or HTPMode is set, the
                                    // bonus/malus page shows. Its text origin is 15 units above
                                    // the text's centre, so at 0.65 scale it lands about 10 pixels
                                    // lower than its position. The illustrated panel uses its own
                                    // scale.
                                    if ((HTPPlay == false) && (HTPbase == false) && (HTPMode == false))
                                    {
                                        spriteBatch.Draw(TexteBonusMalus.sprite, TexteBonusMalus.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(TexteBonusMalus.sprite.Width / 2, TexteBonusMalus.sprite.Height / 2 - 15), 0.65f, SpriteEffects.None, 0);
                                        spriteBatch.Draw(vueMenuBonusMalus.sprite, vueMenuBonusMalus.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueMenuBonusMalus.sprite.Width / 2, vueMenuBonusMalus.sprite.Height / 2), vueMenuBonusMalus.scale, SpriteEffects.None, 0);
                                    }
                                }

                                //Menu option
                                if (Option == true)
                                {
                                    // The options backdrop is skipped while PauseActive is set,
                                    // but the controls below draw either way.
                                    if (PauseActive == false)
                                    {
                                        spriteBatch.Draw(menuOption.sprite, menuOption.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(menuOption.sprite.Width / 2, menuOption.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    }

                                    // Option controls use 80×80 cells side by side (frameX 1 gives
                                    // x 80), centred by origin (40, 40). Opacity is the control's
                                    // Alpha times MenuFont.Alpha, e.g. 0.5 × 0.8 = 0.4. Each
                                    // control can therefore be dimmed on its own and still fade
                                    // with the menu.
                                    Rectangle blockVitesse = new Rectangle(vitesseJoueur.frameX * 80, 0, 80, 80);
                                    spriteBatch.Draw(vitesseJoueur.sprite, vitesseJoueur.position, blockVitesse, new Color(Color.White, vitesseJoueur.Alpha * MenuFont.Alpha), 0, new Vector2(40, 40), 1, SpriteEffects.None, 0);

                                    Rectangle blockEnemis = new Rectangle(LogoEnemis.frameX * 80, 0, 80, 80);
                                    spriteBatch.Draw(LogoEnemis.sprite, LogoEnemis.position, blockEnemis, new Color(Color.White, LogoEnemis.Alpha * MenuFont.Alpha), 0, new Vector2(40, 40), 1, SpriteEffects.None, 0);

                                    // The language button is a single image, centred by a fixed
                                    // (50, 50) origin and shrunk to 0.9.
                                    spriteBatch.Draw(OptionLangue.sprite, OptionLangue.position, null, new Color(Color.White, OptionLangue.Alpha * MenuFont.Alpha), 0, new Vector2(50, 50), 0.9f, SpriteEffects.None, 0);

                                    Rectangle blockEffects = new Rectangle(volumeEffects.frameX * 80, 0, 80, 80);
                                    // Both volume controls are also tinted by their own couleur,
                                    // so colour and frame can change independently.
                                    spriteBatch.Draw(volumeEffects.sprite, volumeEffects.position, blockEffects, new Color(volumeEffects.couleur, volumeEffects.Alpha * MenuFont.Alpha), 0, new Vector2(40, 40), 1, SpriteEffects.None, 0);

                                    Rectangle blockMusic = new Rectangle(volumeMusic.frameX * 80, 0, 80, 80);
                                    spriteBatch.Draw(volumeMusic.sprite, volumeMusic.position, blockMusic, new Color(volumeMusic.couleur, volumeMusic.Alpha * MenuFont.Alpha), 0, new Vector2(40, 40), 1, SpriteEffects.None, 0);

                                    // The three channel sliders scale about their centres by their
                                    // own scale. OptionRVB, below, takes its tint from its own
                                    // couleur and is not scaled.
                                    spriteBatch.Draw(OptionR.sprite, OptionR.position, null, new Color(Color.White, OptionR.Alpha * MenuFont.Alpha), 0, new Vector2(OptionR.sprite.Width / 2, OptionR.sprite.Height / 2), OptionR.scale, SpriteEffects.None, 0);
                                    spriteBatch.Draw(OptionV.sprite, OptionV.position, null, new Color(Color.White, OptionV.Alpha * MenuFont.Alpha), 0, new Vector2(OptionV.sprite.Width / 2, OptionV.sprite.Height / 2), OptionV.scale, SpriteEffects.None, 0);
                                    spriteBatch.Draw(OptionB.sprite, OptionB.position, null, new Color(Color.White, OptionB.Alpha * MenuFont.Alpha), 0, new Vector2(OptionB.sprite.Width / 2, OptionB.sprite.Height / 2), OptionB.scale, SpriteEffects.None, 0);
                                    spriteBatch.Draw(OptionRVB.sprite, OptionRVB.position, null, new Color(OptionRVB.couleur, OptionRVB.Alpha * MenuFont.Alpha), 0, new Vector2(OptionRVB.sprite.Width / 2, OptionRVB.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                    // Sound control: 90×45 cells stacked downward, with frameY
                                    // choosing the row. Origin (45, 45) is the bottom middle of a
                                    // cell, so position marks that bottom middle.
                                    Rectangle blockOptionSon = new Rectangle(0, OptionSon.frameY * 45, 90, 45);
                                    spriteBatch.Draw(OptionSon.sprite, OptionSon.position, blockOptionSon, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(45, 45), 1, SpriteEffects.None, 0);

                                    // vueDemo shows inside the options only while it is alive, at
                                    // its own scale.
                                    if (vueDemo.alive == true)
                                    {
                                        spriteBatch.Draw(vueDemo.sprite, vueDemo.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueDemo.sprite.Width / 2, vueDemo.sprite.Height / 2), vueDemo.scale, SpriteEffects.None, 0);
                                    }
                                }

                                //Menu médaille
                                if (Medaille == true)
                                {
                                    // The medal selector rotates about the middle of its right
                                    // edge, which is pinned on centre, so the image sweeps around
                                    // the screen centre. Its rotation is in degrees, converted by
                                    // TwoPi / 360, so 45 becomes π/4.
                                    spriteBatch.Draw(selectMedal.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), selectMedal.rotation * MathHelper.TwoPi / 360, new Vector2(selectMedal.sprite.Width, selectMedal.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    // The explanation panel is centred on its position at 0.9
                                    // scale.
                                    spriteBatch.Draw(expliMedaille.sprite, expliMedaille.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(expliMedaille.sprite.Width / 2, expliMedaille.sprite.Height / 2), 0.9f, SpriteEffects.None, 0);

                                    // Sixteen medals follow. Each is centred on its own position
                                    // with opacity Alpha × MenuFont.Alpha, so a single medal can
                                    // be dimmed and still fade with the menu.
                                    spriteBatch.Draw(medailleCN.sprite, medailleCN.position, null, new Color(Color.White, medailleCN.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCN.sprite.Width / 2, medailleCN.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleCE.sprite, medailleCE.position, null, new Color(Color.White, medailleCE.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCE.sprite.Width / 2, medailleCE.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleCL.sprite, medailleCL.position, null, new Color(Color.White, medailleCL.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCL.sprite.Width / 2, medailleCL.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleCaN.sprite, medailleCaN.position, null, new Color(Color.White, medailleCaN.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCaN.sprite.Width / 2, medailleCaN.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleCaE.sprite, medailleCaE.position, null, new Color(Color.White, medailleCaE.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCaE.sprite.Width / 2, medailleCaE.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleCaL.sprite, medailleCaL.position, null, new Color(Color.White, medailleCaL.Alpha * MenuFont.Alpha), 0, new Vector2(medailleCaL.sprite.Width / 2, medailleCaL.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleMN.sprite, medailleMN.position, null, new Color(Color.White, medailleMN.Alpha * MenuFont.Alpha), 0, new Vector2(medailleMN.sprite.Width / 2, medailleMN.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleME.sprite, medailleME.position, null, new Color(Color.White, medailleME.Alpha * MenuFont.Alpha), 0, new Vector2(medailleME.sprite.Width / 2, medailleME.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleML.sprite, medailleML.position, null, new Color(Color.White, medailleML.Alpha * MenuFont.Alpha), 0, new Vector2(medailleML.sprite.Width / 2, medailleML.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleSC.sprite, medailleSC.position, null, new Color(Color.White, medailleSC.Alpha * MenuFont.Alpha), 0, new Vector2(medailleSC.sprite.Width / 2, medailleSC.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleSCa.sprite, medailleSCa.position, null, new Color(Color.White, medailleSCa.Alpha * MenuFont.Alpha), 0, new Vector2(medailleSCa.sprite.Width / 2, medailleSCa.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleSM.sprite, medailleSM.position, null, new Color(Color.White, medailleSM.Alpha * MenuFont.Alpha), 0, new Vector2(medailleSM.sprite.Width / 2, medailleSM.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medaillePlay.sprite, medaillePlay.position, null, new Color(Color.White, medaillePlay.Alpha * MenuFont.Alpha), 0, new Vector2(medaillePlay.sprite.Width / 2, medaillePlay.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleGood.sprite, medailleGood.position, null, new Color(Color.White, medailleGood.Alpha * MenuFont.Alpha), 0, new Vector2(medailleGood.sprite.Width / 2, medailleGood.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.Draw(medailleMult.sprite, medailleMult.position, null, new Color(Color.White, medailleMult.Alpha * MenuFont.Alpha), 0, new Vector2(medailleMult.sprite.Width / 2, medailleMult.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                    // Each medal is a separate field drawn by its own line;
                                    // nothing here loops over a list, so a new medal needs its own
                                    // Draw call.
                                    spriteBatch.Draw(medailleTemps.sprite, medailleTemps.position, null, new Color(Color.White, medailleTemps.Alpha * MenuFont.Alpha), 0, new Vector2(medailleTemps.sprite.Width / 2, medailleTemps.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                }

                                //Menu option jeu
                                if (OptionJeu == true)
                                {
                                    //Affichage nom select joueur
                                    if (ChoixJoueur == true)
                                    {
                                        // Player-select names go in the four corners, 240 pixels
                                        // from centre in each direction. The left-side names
                                        // (players 1 and 3) use an origin of 27 per character, so
                                        // the text extends left of its point; the right-side names
                                        // use origin x 0 and start at their point. At scale 0.5,
                                        // each character moves a left-side name 13.5 pixels.
                                        if (MultiP1 == true)
                                        {
                                            spriteBatch.DrawString(font, NameJoueur1.ToString(), new Vector2(centre.X - 240, centre.Y - 240), new Color(Color.White, MenuFont.Alpha), 0, new Vector2(NameJoueur1.ToString().Length * 27, 25), 0.5f, SpriteEffects.None, 0);
                                        }
                                        if (MultiP2 == true)
                                        {
                                            spriteBatch.DrawString(font, NameJoueur2.ToString(), new Vector2(centre.X + 240, centre.Y - 240), new Color(Color.White, MenuFont.Alpha), 0, new Vector2(0, 25), 0.5f, SpriteEffects.None, 0);
                                        }
                                        // Each MultiP flag is tested on its own, so any set of
                                        // joined players shows its name.
                                        if (MultiP3 == true)
                                        {
                                            spriteBatch.DrawString(font, NameJoueur3.ToString(), new Vector2(centre.X - 240, centre.Y + 240), new Color(Color.White, MenuFont.Alpha), 0, new Vector2(NameJoueur3.ToString().Length * 27, 25), 0.5f, SpriteEffects.None, 0);
                                        }
                                        if (MultiP4 == true)
                                        {
                                            spriteBatch.DrawString(font, NameJoueur4.ToString(), new Vector2(centre.X + 240, centre.Y + 240), new Color(Color.White, MenuFont.Alpha), 0, new Vector2(0, 25), 0.5f, SpriteEffects.None, 0);
                                        }
                                    }
                                    else
                                    {
                                        //Affichage optionjeu mode
                                        spriteBatch.Draw(JeuOptionMode, cercle1, null, new Color(Color.White, optionjeuMode.Alpha * MenuFont.Alpha), 0, new Vector2(optionjeuMode.sprite.Width / 2, optionjeuMode.sprite.Height / 2), 0.6f, SpriteEffects.None, 0);

                                        //Affichage optionjeu difficult
                                        spriteBatch.Draw(JeuOptionDifficult, cercle3, null, new Color(Color.White, optionjeuDifficult.Alpha * MenuFont.Alpha), 0, new Vector2(optionjeuDifficult.sprite.Width / 2, optionjeuDifficult.sprite.Height / 2), 0.6f, SpriteEffects.None, 0);

                                        //Affichage optionjeu style
                                        spriteBatch.Draw(JeuOptionStyle, cercle5, null, new Color(Color.White, optionjeuStyle.Alpha * MenuFont.Alpha), 0, 
                                        new Vector2(optionjeuStyle.sprite.Width / 2, optionjeuStyle.sprite.Height / 2), 0.8f, SpriteEffects.None, 0);

                                        //Mode
                                        Rectangle blockVueMode = new Rectangle(0, vueJeuMode.frameY * 55, 185, 55);
                                        // Game options page: the three choice textures are drawn
                                        // at cercle1, cercle3 and cercle5. Their origin and alpha
                                        // come from optionjeuMode, optionjeuDifficult and
                                        // optionjeuStyle, so their centring relies on those
                                        // objects' sprite sizes. The mode label uses 185×55 rows
                                        // chosen by frameY, with origin y 27.5 (half a row),
                                        // placed 80 left of and 68 below centre at 0.6 scale.
                                        spriteBatch.Draw(vueJeuMode.sprite, new Vector2(centre.X - 80, centre.Y + 68), blockVueMode, new Color(Color.White, optionjeuMode.Alpha * MenuFont.Alpha), 0, new Vector2(vueJeuMode.sprite.Width / 2, 27.5f), 0.6f, SpriteEffects.None, 0);

                                        //Difficultée
                                        Rectangle blockVueDifficult = new Rectangle(0, vueJeuDifficult.frameY * 55, 200, 55);
                                        // The difficulty label uses 200-wide rows, sits 1 right of
                                        // and 25 below centre, and fades with the difficulty
                                        // choice's Alpha.
                                        spriteBatch.Draw(vueJeuDifficult.sprite, new Vector2(centre.X + 1, centre.Y + 25), blockVueDifficult, new Color(Color.White, optionjeuDifficult.Alpha * MenuFont.Alpha), 0, new Vector2(vueJeuDifficult.sprite.Width / 2, 27.5f), 0.6f, SpriteEffects.None, 0);

                                        //Style
                                        Rectangle blockVueStyle = new Rectangle(0, vueJeuStyle.frameY * 55, 200, 55);
                                        // The style label mirrors the mode label, 80 pixels right
                                        // of centre, and uses 200-wide rows.
                                        spriteBatch.Draw(vueJeuStyle.sprite, new Vector2(centre.X + 80, centre.Y + 68), blockVueStyle, new Color(Color.White, optionjeuStyle.Alpha * MenuFont.Alpha), 0, new Vector2(vueJeuStyle.sprite.Width / 2, 27.5f), 0.6f, SpriteEffects.None, 0);
                                    }
                                }

                                //Bouton menu
                                if ((Principal == true) || (HTPbase == true))
                                {
                                    // Main-menu and how-to base button: 100×60 rows chosen by
                                    // frameY (frameY 2 gives y 120), centred by origin (50, 30).
                                    Rectangle blockButt = new Rectangle(0, MenuBoutA.frameY * 60, 100, 60);
                                    spriteBatch.Draw(MenuBoutA.sprite, MenuBoutA.position, blockButt, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(50, 30), 1, SpriteEffects.None, 0);
                                }
                            }

                            /***************************************************************************************\
                             *                                AFFICHAGE PAREMETRE                                  *
                            \***************************************************************************************/
                            //Affichage des barres gauche/droite
                            if ((DecoMU == false) && (PauseActive == false) && (goPlay == true) && (Pause == false) && (Option == false) && (HowTo == false) && (Perdu == false))
                            {
                                // The HUD side bars need play running with no pause, option,
                                // how-to, loss or disconnect. Each is drawn from y 0 downward,
                                // centred horizontally on its position.X; position.Y is not used.
                                spriteBatch.Draw(barreG.sprite, new Vector2(barreG.position.X, 0), null, Color.White, 0, new Vector2(barreG.sprite.Width / 2, 0), 1, SpriteEffects.None, 0);
                                spriteBatch.Draw(barreD.sprite, new Vector2(barreD.position.X, 0), null, Color.White, 0, new Vector2(barreD.sprite.Width / 2, 0), 1, SpriteEffects.None, 0);

                                //Affichage multi player
                                if ((multiplayer == true) && (Perdu == false) && (StartJeu == true) && (startFont.alive == false) && (vueLevel.alive == false) && (changeStyle != 1) && (StopJeu == false))
                                {
                                    // Lane dividers for multiplayer: N players get N − 1 dividers.
                                    // This Draw overload has no origin, so half the width is
                                    // subtracted to centre each divider on its X: a 10-pixel-wide
                                    // bar at X 400 starts at 395, at a fixed y of 265.
                                    if (NbPlayer == 2)
                                    {
                                        spriteBatch.Draw(barreMulti1.sprite, new Vector2(barreMulti1.position.X - barreMulti1.sprite.Width / 2, 265), null, Color.White);
                                    }
                                    else if (NbPlayer == 3)
                                    {
                                        spriteBatch.Draw(barreMulti1.sprite, new Vector2(barreMulti1.position.X - barreMulti1.sprite.Width / 2, 265), null, Color.White);
                                        spriteBatch.Draw(barreMulti2.sprite, new Vector2(barreMulti2.position.X - barreMulti2.sprite.Width / 2, 265), null, Color.White);
                                    }
                                    else if (NbPlayer == 4)
                                    {
                                        spriteBatch.Draw(barreMulti1.sprite, new Vector2(barreMulti1.position.X - barreMulti1.sprite.Width / 2, 265), null, Color.White);
                                        spriteBatch.Draw(barreMulti2.sprite, new Vector2(barreMulti2.position.X - barreMulti2.sprite.Width / 2, 265), null, Color.White);
                                        spriteBatch.Draw(barreMulti3.sprite, new Vector2(barreMulti3.position.X - barreMulti3.sprite.Width / 2, 265), null, Color.White);
                                    }
                                }

                                //Affichage des aides
                                if (Aide.color != 0)
                                {
                                    // The help sprite shows whenever Aide.color is not 0, centred
                                    // on its position.
                                    spriteBatch.Draw(Aide.sprite, Aide.position, null, Color.White, 0, new Vector2(Aide.sprite.Width / 2, Aide.sprite.Height / 2), 1, SpriteEffects.None, 0);
                                }
                            }

                            //Chrono bonus
                            if ((DecoMU == false) && (goPlay == true) && (PauseActive == false) && (ChronoBonus.alive == true))
                            {
                                // Bonus timer: it needs play running without PauseActive. Its
                                // 90×90 cells sit side by side (frameX 3 gives x 270), centred on
                                // the screen by origin (45, 45) and tinted by ChronoBonus.couleur.
                                // The bonus icon is then drawn on top at 0.85 opacity, around its
                                // (30, 30) point, in the same tint.
                                Rectangle chronoBonus = new Rectangle(ChronoBonus.frameX * 90, 0, 90, 90);
                                spriteBatch.Draw(ChronoBonus.sprite, centre, chronoBonus, ChronoBonus.couleur, 0, new Vector2(45, 45), 1, SpriteEffects.None, 0);

                                //Vue du Bonus au centre du chrono bonus
                                spriteBatch.Draw(vueBonus.sprite, centre, null, new Color(ChronoBonus.couleur, 0.85f), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                            }

                            //Affichage score/multiplie/temps
                            if ((DecoMU == false) && (goPlay == true) && (startFont.alive == false) && (Perdu == false) && (StopJeu == false) && (Option == false) && (HowTo == false))
                            {
                                // The score HUD needs play running and no countdown, loss, stop,
                                // option or how-to screen. Pause is not tested, so the score stays
                                // visible during a pause.
                                if (totalscore.alive == true)
                                {
                                    // resus picks the score colour: SteelBlue when set, Red
                                    // otherwise.
                                    if (totalscore.resus == true)
                                    {
                                        // The origin x is 15 per digit, so a score of 980 gets
                                        // origin x 45, about 36 pixels on screen at scale 0.8,
                                        // which keeps the number near its position as it gains
                                        // digits.
                                        spriteBatch.DrawString(font, totalscore.score.ToString(), totalscore.position, new Color(Color.SteelBlue, totalscore.Alpha), 0, new Vector2(totalscore.score.ToString().Length * 15, 31), 0.8f, SpriteEffects.None, 0);
                                    }
                                    else
                                    {
                                        spriteBatch.DrawString(font, totalscore.score.ToString(), totalscore.position, new Color(Color.Red, totalscore.Alpha), 0, new Vector2(totalscore.score.ToString().Length * 15, 31), 0.8f, SpriteEffects.None, 0);
                                    }

                                    // The multiplier line sits 30 pixels below the score and shows
                                    // only while aliveMulti is set. The leading x is counted in
                                    // the origin: Multipli 12 gives "x12" and origin x (2 + 1) ×
                                    // 15 = 45.
                                    if (aliveMulti == true)
                                    {
                                        spriteBatch.DrawString(font, "x" + Multipli.ToString(), new Vector2(totalscore.position.X, totalscore.position.Y + 30), new Color(Color.DarkKhaki, totalscore.Alpha), 0, new Vector2((Multipli.ToString().Length + 1) * 15, 31), 0.5f, SpriteEffects.None, 0);
                                    }

                                    //Affichage du temps
                                    if ((Pause == true) && (changeMode == 1))
                                    {
                                        // During an endurance pause, the play time shows 70 pixels
                                        // above centre. Its origin uses the digit counts of
                                        // maxMinutes and maxSecondes plus 1.5, at 15 per
                                        // character.
                                        spriteBatch.DrawString(font, vueTempsJeu.ToString(), new Vector2(centre.X, centre.Y - 70), Color.White, 0, new Vector2((maxMinutes.ToString().Length + maxSecondes.ToString().Length + 1.5f) * 15, 34), 0.6f, SpriteEffects.None, 0);
                                    }
                                }
                            }
                        }

                        //Affichage menu start
                        else if ((startLangue == false) && (TestDebut == false))
                        {
                            //Interface demarrage
                            spriteBatch.Draw(pageStart.sprite, centre, null, new Color(Color.White, pageStart.Alpha), 0, new Vector2(pageStart.sprite.Width / 2, pageStart.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            // Start screen, shown only while StartJeu, startLangue and TestDebut
                            // are all false. The page is centred with its own fade, and the prompt
                            // is placed by its top-left corner with its own alpha.
                            spriteBatch.Draw(pressStart.sprite, pressStart.position, null, new Color(Color.White, pressStart.Alpha));
                        }

                        //Affichage menu essai
                        if ((Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true) && (Principal == true) && (DecoMU == false) && (MenuFont.visible == true))
                        {
                            // Trial panel: when the platform reports trial mode and the main menu
                            // is up, the demo notice, a save message 90 below centre and the buy
                            // button are laid over the menu. This test sits after the StartJeu
                            // if/else, so it runs with or without StartJeu.
                            spriteBatch.Draw(vueDemo.sprite, vueDemo.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueDemo.sprite.Width / 2, vueDemo.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            spriteBatch.Draw(DemoSave.sprite, new Vector2(centre.X, centre.Y + 90), null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(DemoSave.sprite.Width / 2, DemoSave.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            spriteBatch.Draw(Acheter.sprite, Acheter.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(Acheter.sprite.Width / 2, Acheter.sprite.Height / 2), 1, SpriteEffects.None, 0);
                        }
                    }

                    //Affichage image joeur sur les scores actuels
                    if (StartJeu == true)
                    {
                        // A gamer frame draws for a slot only when PlayerN is 3 and a gamer is
                        // signed in at that PlayerIndex. SignedInGamers gives null for an empty
                        // index, which hides the frame. The frames sit at boujImageP1 to
                        // boujImageP4 at scale 1.1.
                        if ((Player1 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.One] != null))
                        {
                            // A signed-in gamer still needs Connection1.alive for the frame to
                            // appear.
                            if ((Connection1.alive == true))
                            {
                                spriteBatch.Draw(Connection1.sprite, boujImageP1, null, Color.White, 0, new Vector2(Connection1.sprite.Width / 2, Connection1.sprite.Height / 2), 1.1f, SpriteEffects.None, 0);
                            }
                        }
                        // Slot 2 follows the same two tests as slot 1.
                        if ((Player2 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Two] != null))
                        {
                            if ((Connection2.alive == true))
                            {
                                spriteBatch.Draw(Connection2.sprite, boujImageP2, null, Color.White, 0, new Vector2(Connection2.sprite.Width / 2, Connection2.sprite.Height / 2), 1.1f, SpriteEffects.None, 0);

                            }
                        }
                        if ((Player3 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Three] != null))
                        {
                            if (Connection3.alive == true)
                            {
                                spriteBatch.Draw(Connection3.sprite, boujImageP3, null, Color.White, 0, new Vector2(Connection3.sprite.Width / 2, Connection3.sprite.Height / 2), 1.1f, SpriteEffects.None, 0);
                            }
                        }
                        if ((Player4 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Four] != null))
                        {
                            if (Connection4.alive == true)
                            {
                                spriteBatch.Draw(Connection4.sprite, boujImageP4, null, Color.White, 0, new Vector2(Connection4.sprite.Width / 2, Connection4.sprite.Height / 2), 1.1f, SpriteEffects.None, 0);
                            }
                        }

                        //Menu Stat
                        if ((menuStat == true) && (MenuFont.visible == true))
                        {

                            //Affichage table Stat
                            if (StatMode != 2)
                            {
                                // Stats table: unless StatMode is 2, the level table and the
                                // difficulty, multi and style labels are drawn. StatMode 2 shows
                                // only the mode label and the score table.
                                spriteBatch.Draw(tableauNiveau.sprite, MenuFont.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(tableauNiveau.sprite.Width / 2, tableauNiveau.sprite.Height / 2), 1, SpriteEffects.None, 0);

                                //Affichage des difficultés stat
                                Rectangle blockStatVueDifficult = new Rectangle(0, vueStatDifficult.frameY * 55, 200, 55);
                                // Label positions are offsets from the backdrop's top-left,
                                // computed as MenuFont.position minus half its size. For a
                                // 1000×600 backdrop at (640, 360) the top-left is (140, 60), so
                                // this label's top centre lands at (225, 95), at 0.75 scale.
                                spriteBatch.Draw(vueStatDifficult.sprite, new Vector2(MenuFont.position.X - MenuFont.sprite.Width / 2 +85, MenuFont.position.Y - MenuFont.sprite.Height / 2 + 35), blockStatVueDifficult, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueStatDifficult.sprite.Width / 2, 0), 0.75f, SpriteEffects.None, 0);

                                //Affichage des multi stat
                                Rectangle blockStatVueMulti = new Rectangle(0, vueStatMulti.frameY * 55, 150, 55);
                                // Multi label: 150-wide rows, 785 in from the backdrop's left edge
                                // and 7 down.
                                spriteBatch.Draw(vueStatMulti.sprite, new Vector2(MenuFont.position.X - MenuFont.sprite.Width / 2 + 785, MenuFont.position.Y - MenuFont.sprite.Height / 2 + 7), blockStatVueMulti, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueStatMulti.sprite.Width / 2, 0), 1, SpriteEffects.None, 0);

                                //Affichage des style stat
                                Rectangle blockStatVueStyle = new Rectangle(0, vueStatStyle.frameY * 55, 200, 55);
                                // Style label: 535 in from the left edge and 6 down, at full
                                // scale.
                                spriteBatch.Draw(vueStatStyle.sprite, new Vector2(MenuFont.position.X - MenuFont.sprite.Width / 2 + 535, MenuFont.position.Y - MenuFont.sprite.Height / 2 + 6), blockStatVueStyle, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueStatStyle.sprite.Width / 2, 0), 1, SpriteEffects.None, 0);
                            }

                            //Affichage des mode stat
                            Rectangle blockStatVueMode = new Rectangle(0, vueStatMode.frameY * 55, 185, 55);
                            // Mode label, 285 in from the left edge, drawn for every StatMode.
                            spriteBatch.Draw(vueStatMode.sprite, new Vector2(MenuFont.position.X - MenuFont.sprite.Width / 2 + 285, MenuFont.position.Y - MenuFont.sprite.Height / 2 + 7), blockStatVueMode, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(vueStatMode.sprite.Width / 2, 0), 1, SpriteEffects.None, 0);

                            //Affichage tableau scores
                            spriteBatch.Draw(tableauStat.sprite, MenuFont.position, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(tableauStat.sprite.Width / 2, tableauStat.sprite.Height / 2), 1, SpriteEffects.None, 0);

                            // Record markers for player 1 need PlayerN 3, P1connect and a
                            // signed-in gamer. Ten 60×60 markers each take a cell by frameX
                            // (frameX 1 gives x 60) and centre on their own position. Their
                            // opacity is just the menu fade.
                            if ((Player1 == 3) && (P1connect == true) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.One] != null))
                            {
                                //Affichage des signes sur le tableau
                                Rectangle blockStatScoreP1 = new Rectangle(BeststatScoreP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatScoreP1.sprite, BeststatScoreP1.position, blockStatScoreP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatLevelP1 = new Rectangle(BeststatNiveauP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatNiveauP1.sprite, BeststatNiveauP1.position, blockStatLevelP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatTouchP1 = new Rectangle(BeststatTouchP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatTouchP1.sprite, BeststatTouchP1.position, blockStatTouchP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMissP1 = new Rectangle(BeststatMissP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMissP1.sprite, BeststatMissP1.position, blockStatMissP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentTouchP1 = new Rectangle(BeststatPercentTouchP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentTouchP1.sprite, BeststatPercentTouchP1.position, blockStatPercentTouchP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatValideP1 = new Rectangle(BeststatValideP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatValideP1.sprite, BeststatValideP1.position, blockStatValideP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatErreurP1 = new Rectangle(BeststatErreurP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatErreurP1.sprite, BeststatErreurP1.position, blockStatErreurP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentGoodP1 = new Rectangle(BeststatPercentGoodP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentGoodP1.sprite, BeststatPercentGoodP1.position, blockStatPercentGoodP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatSuiteP1 = new Rectangle(BeststatSuiteP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatSuiteP1.sprite, BeststatSuiteP1.position, blockStatSuiteP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMultP1 = new Rectangle(BeststatMultP1.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMultP1.sprite, BeststatMultP1.position, blockStatMultP1, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                            }

                            // Player 2's ten record markers, under the same three tests and with
                            // their own positions.
                            if ((Player2 == 3) && (P2connect == true) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Two] != null))
                            {
                                Rectangle blockStatScoreP2 = new Rectangle(BeststatScoreP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatScoreP2.sprite, BeststatScoreP2.position, blockStatScoreP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatLevelP2 = new Rectangle(BeststatNiveauP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatNiveauP2.sprite, BeststatNiveauP2.position, blockStatLevelP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatTouchP2 = new Rectangle(BeststatTouchP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatTouchP2.sprite, BeststatTouchP2.position, blockStatTouchP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMissP2 = new Rectangle(BeststatMissP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMissP2.sprite, BeststatMissP2.position, blockStatMissP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentTouchP2 = new Rectangle(BeststatPercentTouchP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentTouchP2.sprite, BeststatPercentTouchP2.position, blockStatPercentTouchP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatValideP2 = new Rectangle(BeststatValideP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatValideP2.sprite, BeststatValideP2.position, blockStatValideP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatErreurP2 = new Rectangle(BeststatErreurP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatErreurP2.sprite, BeststatErreurP2.position, blockStatErreurP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentGoodP2 = new Rectangle(BeststatPercentGoodP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentGoodP2.sprite, BeststatPercentGoodP2.position, blockStatPercentGoodP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatSuiteP2 = new Rectangle(BeststatSuiteP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatSuiteP2.sprite, BeststatSuiteP2.position, blockStatSuiteP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMultP2 = new Rectangle(BeststatMultP2.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMultP2.sprite, BeststatMultP2.position, blockStatMultP2, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                            }

                            // Player 3's ten markers, built the same way.
                            if ((Player3 == 3) && (P3connect == true) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Three] != null))
                            {
                                Rectangle blockStatScoreP3 = new Rectangle(BeststatScoreP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatScoreP3.sprite, BeststatScoreP3.position, blockStatScoreP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatLevelP3 = new Rectangle(BeststatNiveauP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatNiveauP3.sprite, BeststatNiveauP3.position, blockStatLevelP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatTouchP3 = new Rectangle(BeststatTouchP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatTouchP3.sprite, BeststatTouchP3.position, blockStatTouchP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMissP3 = new Rectangle(BeststatMissP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMissP3.sprite, BeststatMissP3.position, blockStatMissP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentTouchP3 = new Rectangle(BeststatPercentTouchP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentTouchP3.sprite, BeststatPercentTouchP3.position, blockStatPercentTouchP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatValideP3 = new Rectangle(BeststatValideP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatValideP3.sprite, BeststatValideP3.position, blockStatValideP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatErreurP3 = new Rectangle(BeststatErreurP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatErreurP3.sprite, BeststatErreurP3.position, blockStatErreurP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentGoogP3 = new Rectangle(BeststatPercentGoodP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentGoodP3.sprite, BeststatPercentGoodP3.position, blockStatPercentGoogP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatSuiteP3 = new Rectangle(BeststatSuiteP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatSuiteP3.sprite, BeststatSuiteP3.position, blockStatSuiteP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMultP3 = new Rectangle(BeststatMultP3.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMultP3.sprite, BeststatMultP3.position, blockStatMultP3, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                            }

                            // Player 4's ten markers, built the same way.
                            if ((Player4 == 3) && (P4connect == true) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Four] != null))
                            {
                                Rectangle blockStatScoreP4 = new Rectangle(BeststatScoreP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatScoreP4.sprite, BeststatScoreP4.position, blockStatScoreP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatLevelP4 = new Rectangle(BeststatNiveauP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatNiveauP4.sprite, BeststatNiveauP4.position, blockStatLevelP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                                
                                Rectangle blockStatTouchP4 = new Rectangle(BeststatTouchP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatTouchP4.sprite, BeststatTouchP4.position, blockStatTouchP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMissP4 = new Rectangle(BeststatMissP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMissP4.sprite, BeststatMissP4.position, blockStatMissP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentTouchP4 = new Rectangle(BeststatPercentTouchP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentTouchP4.sprite, BeststatPercentTouchP4.position, blockStatPercentTouchP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatValideP4 = new Rectangle(BeststatValideP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatValideP4.sprite, BeststatValideP4.position, blockStatValideP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatErreurP4 = new Rectangle(BeststatErreurP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatErreurP4.sprite, BeststatErreurP4.position, blockStatErreurP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatPercentGoodP4 = new Rectangle(BeststatPercentGoodP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatPercentGoodP4.sprite, BeststatPercentGoodP4.position, blockStatPercentGoodP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatSuiteP4 = new Rectangle(BeststatSuiteP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatSuiteP4.sprite, BeststatSuiteP4.position, blockStatSuiteP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);

                                Rectangle blockStatMultP4 = new Rectangle(BeststatMultP4.frameX * 60, 0, 60, 60);
                                spriteBatch.Draw(BeststatMultP4.sprite, BeststatMultP4.position, blockStatMultP4, new Color(Color.White, 1 * MenuFont.Alpha), 0, new Vector2(30, 30), 1, SpriteEffects.None, 0);
                            }
                        }

                        //Affichage nom sur la première ligne joueur1
                        if (Player1 == 3 && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.One] != null))
                        {
                            // Slot 1, top-left. The gamer tag draws at (100, 155) only when
                            // MultiP1 is false. Its origin is 13.5 per character, so at scale 0.4
                            // each character shifts it 5.4 pixels left, and it fades with
                            // Connection1.Alpha.
                            if (MultiP1 == false)
                            {
                                spriteBatch.DrawString(font, namePlayer1.ToString(), new Vector2(100, 155), new Color(new Color(Color.White, 0.4f), Connection1.Alpha), 0, new Vector2(namePlayer1.ToString().Length * 13.5f, 25), 0.4f, SpriteEffects.None, 0);
                            }

                            if (Player1 != 1f)
                            {
                                // The gamer picture is centred on boujImageP1 at 1.2 scale. It is
                                // drawn after the 1.1-scale frame, so it lies over that frame.
                                spriteBatch.Draw(imagePlayer1, boujImageP1, null, new Color(new Color(Color.White, 0.4f), Connection1.Alpha), 0, new Vector2(imagePlayer1.Width / 2, imagePlayer1.Height / 2), 1.2f, SpriteEffects.None, 0);
                            }

                            //Affichage stat score
                            if ((P1connect == true) && (menuStat == true) && (MenuFont.visible == true))
                            {
                                // Player 1's stats column: black text at 0.5 scale, fading with
                                // the menu. The name uses an origin of 13.5 per character; the
                                // values use 15.5, so a 4-digit score shifts 31 pixels left.
                                spriteBatch.DrawString(font, vueStatnameP1.ToString(), PosStatJoueur, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueStatnameP1.ToString().Length * 13.5f, 34), 0.5f, SpriteEffects.None, 0);
                                // StatMode 0 shows score and level; StatMode 1 shows score and a
                                // minutes/seconds time. Any other value swaps the slots: the score
                                // goes to the level slot, and the time, which then also counts
                                // hours, goes to the score slot.
                                if (StatMode == 0)
                                {
                                    spriteBatch.DrawString(font, vueScoreP1.ToString(), PosStatScore, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueNiveauP1.ToString(), PosStatNiveau, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueNiveauP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else if (StatMode == 1)
                                {
                                    spriteBatch.DrawString(font, vueScoreP1.ToString(), PosStatScore, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    // The time origin adds the digits of minutes and seconds plus
                                    // 1.5 for the marks: 12 min 5 s gives (2 + 1 + 1.5) × 15.5 =
                                    // 69.75.
                                    spriteBatch.DrawString(font, vueTempsP1.ToString(), PosStatNiveau, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueMinP1.ToString().Length + vueSecP1.ToString().Length + 1.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.DrawString(font, vueScoreP1.ToString(), PosStatNiveau, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    // With hours the extra is 2.5: 1 h 2 min 3 s gives (1 + 1 + 1
                                    // + 2.5) × 15.5 = 85.25.
                                    spriteBatch.DrawString(font, vueTempsP1.ToString(), PosStatScore, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueHeureP1.ToString().Length + vueMinP1.ToString().Length + vueSecP1.ToString().Length + 2.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                spriteBatch.DrawString(font, vueTouchP1.ToString(), PosStatTouch, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueTouchP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMissP1.ToString(), PosStatMiss, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMissP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                // The percent values have " %" appended, but the origin counts
                                // only the number's own characters, so the suffix extends to the
                                // right of the anchor.
                                spriteBatch.DrawString(font, vuePercentTouchP1.ToString() + " %", PosStatPercentTouch, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentTouchP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueValideP1.ToString(), PosStatValide, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueValideP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueErreurP1.ToString(), PosStatErreur, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueErreurP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentValideP1.ToString() + " %", PosStatPercentGood, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentValideP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueSuiteP1.ToString(), PosStatSuite, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueSuiteP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultP1.ToString(), PosStatMult, new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMultP1.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                            }
                        }
                        else if ((P1connect == true))
                        {
                            // With no signed-in gamer but P1connect set, a connect prompt shows at
                            // (100, 100). It appears on the main menu, or on the connect screen
                            // while Player1 is 0.
                            if ((Principal == true) || ((Connexion == true) && (Player1 == 0)))
                            {
                                spriteBatch.Draw(ConnectPlayer1.sprite, new Vector2(100, 100), null, Color.White, 0, new Vector2(ConnectPlayer1.sprite.Width / 2, ConnectPlayer1.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            }
                        }

                        if ((Player2 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Two] != null))
                        {
                            if (MultiP2 == false)
                            {
                                // Player 2 mirrors player 1 in the top-right, 100 pixels in from
                                // the back-buffer width.
                                spriteBatch.DrawString(font, namePlayer2.ToString(), new Vector2(graphics.PreferredBackBufferWidth - 100, 155), new Color(Color.White, Connection2.Alpha), 0, new Vector2(namePlayer2.ToString().Length * 13.5f, 25), 0.4f, SpriteEffects.None, 0);
                            }

                            if (Player2 != 1f)
                            {
                                spriteBatch.Draw(imagePlayer2, boujImageP2, null, new Color(Color.White, Connection2.Alpha), 0, new Vector2(imagePlayer2.Width / 2, imagePlayer2.Height / 2), 1.2f, SpriteEffects.None, 0);
                            }

                            //Affichage stat score
                            if ((P2connect == true) && (menuStat == true) && (MenuFont.visible == true))
                            {
                                // Player 2's column is 185 pixels right of player 1's, and players
                                // 3 and 4 add 370 and 555, so every column is 185 pixels from the
                                // next.
                                spriteBatch.DrawString(font, vueStatnameP2.ToString(), new Vector2(PosStatJoueur.X + 185, PosStatJoueur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueStatnameP2.ToString().Length * 13.5f, 34), 0.5f, SpriteEffects.None, 0);
                                if (StatMode == 0)
                                {
                                    spriteBatch.DrawString(font, vueScoreP2.ToString(), new Vector2(PosStatScore.X + 185, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueNiveauP2.ToString(), new Vector2(PosStatNiveau.X + 185, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueNiveauP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else if (StatMode == 1)
                                {

                                    spriteBatch.DrawString(font, vueScoreP2.ToString(), new Vector2(PosStatScore.X + 185, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP2.ToString(), new Vector2(PosStatNiveau.X + 185, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueMinP2.ToString().Length + vueSecP2.ToString().Length + 1.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.DrawString(font, vueScoreP2.ToString(), new Vector2(PosStatNiveau.X + 185, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP2.ToString(), new Vector2(PosStatScore.X + 185, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueHeureP2.ToString().Length + vueMinP2.ToString().Length + vueSecP2.ToString().Length + 2.5f) * 15f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                spriteBatch.DrawString(font, vueTouchP2.ToString(), new Vector2(PosStatTouch.X + 185, PosStatTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueTouchP2.ToString().Length * 15, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMissP2.ToString(), new Vector2(PosStatMiss.X + 185, PosStatMiss.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMissP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentTouchP2.ToString() + " %", new Vector2(PosStatPercentTouch.X + 185, PosStatPercentTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentTouchP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueValideP2.ToString(), new Vector2(PosStatValide.X + 185, PosStatValide.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueValideP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueErreurP2.ToString(), new Vector2(PosStatErreur.X + 185, PosStatErreur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueErreurP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentValideP2.ToString() + " %", new Vector2(PosStatPercentGood.X + 185, PosStatPercentGood.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentValideP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueSuiteP2.ToString(), new Vector2(PosStatSuite.X + 185, PosStatSuite.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueSuiteP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultP2.ToString(), new Vector2(PosStatMult.X + 185, PosStatMult.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMultP2.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                            }
                        }
                        else if (P2connect == true)
                        {
                            if ((Principal == true) || (Connexion == true && Player2 == 0))
                            {
                                // Connect prompt for slot 2, in the top-right corner.
                                spriteBatch.Draw(ConnectPlayer2.sprite, new Vector2(graphics.PreferredBackBufferWidth - 100, 100), null, Color.White, 0, new Vector2(ConnectPlayer2.sprite.Width / 2, ConnectPlayer2.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            }
                        }

                        if ((Player3 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Three] != null))
                        {
                            if (MultiP3 == false)
                            {
                                // Player 3 sits bottom-left, with the name 165 pixels above the
                                // bottom edge.
                                spriteBatch.DrawString(font, namePlayer3.ToString(), new Vector2(100, graphics.PreferredBackBufferHeight - 165), new Color(Color.White, Connection3.Alpha), 0, new Vector2(namePlayer3.ToString().Length * 13.5f, 25), 0.4f, SpriteEffects.None, 0);
                            }

                            if (Player3 != 1f)
                            {
                                spriteBatch.Draw(imagePlayer3, boujImageP3, null, new Color(Color.White, Connection3.Alpha), 0, new Vector2(imagePlayer3.Width / 2, imagePlayer3.Height / 2), 1.2f, SpriteEffects.None, 0);
                            }

                            //Affichage stat score
                            if ((P3connect == true) && (menuStat == true) && (MenuFont.visible == true))
                            {
                                // Column 3, 370 pixels right of player 1's.
                                spriteBatch.DrawString(font, vueStatnameP3.ToString(), new Vector2(PosStatJoueur.X + 370, PosStatJoueur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueStatnameP3.ToString().Length * 13.5f, 34), 0.5f, SpriteEffects.None, 0);
                                if (StatMode == 0)
                                {
                                    spriteBatch.DrawString(font, vueScoreP3.ToString(), new Vector2(PosStatScore.X + 370, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueNiveauP3.ToString(), new Vector2(PosStatNiveau.X + 370, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueNiveauP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else if (StatMode == 1)
                                {
                                    spriteBatch.DrawString(font, vueScoreP3.ToString(), new Vector2(PosStatScore.X + 370, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP3.ToString(), new Vector2(PosStatNiveau.X + 370, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueMinP3.ToString().Length + vueSecP3.ToString().Length + 1.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.DrawString(font, vueScoreP3.ToString(), new Vector2(PosStatNiveau.X + 370, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP3.ToString(), new Vector2(PosStatScore.X + 370, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueHeureP3.ToString().Length + vueMinP3.ToString().Length + vueSecP3.ToString().Length + 2.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                spriteBatch.DrawString(font, vueTouchP3.ToString(), new Vector2(PosStatTouch.X + 370, PosStatTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueTouchP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMissP3.ToString(), new Vector2(PosStatMiss.X + 370, PosStatMiss.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMissP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentTouchP3.ToString() + " %", new Vector2(PosStatPercentTouch.X + 370, PosStatPercentTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentTouchP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueValideP3.ToString(), new Vector2(PosStatValide.X + 370, PosStatValide.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueValideP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueErreurP3.ToString(), new Vector2(PosStatErreur.X + 370, PosStatErreur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueErreurP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentValideP3.ToString() + " %", new Vector2(PosStatPercentGood.X + 370, PosStatPercentGood.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentValideP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueSuiteP3.ToString(), new Vector2(PosStatSuite.X + 370, PosStatSuite.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueSuiteP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultP3.ToString(), new Vector2(PosStatMult.X + 370, PosStatMult.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMultP3.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                            }
                        }
                        else if (P3connect == true)
                        {
                            if ((Principal == true) || (Connexion == true && Player3 == 0))
                            {
                                // Connect prompt for slot 3, 100 pixels from the bottom-left
                                // corner.
                                spriteBatch.Draw(ConnectPlayer3.sprite, new Vector2(100, graphics.PreferredBackBufferHeight - 100), null, Color.White, 0, new Vector2(ConnectPlayer3.sprite.Width / 2, ConnectPlayer3.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            }
                        }

                        if ((Player4 == 3) && (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[PlayerIndex.Four] != null))
                        {
                            if (MultiP4 == false)
                            {
                                // Player 4 sits bottom-right. Its name origin y is 20 rather than
                                // 25, which places the text 2 pixels lower at 0.4 scale.
                                spriteBatch.DrawString(font, namePlayer4.ToString(), new Vector2(graphics.PreferredBackBufferWidth - 100, graphics.PreferredBackBufferHeight - 165), new Color(Color.White, Connection4.Alpha), 0, new Vector2(namePlayer4.ToString().Length * 13.5f, 20), 0.4f, SpriteEffects.None, 0);
                            }

                            if (Player4 != 1f)
                            {
                                spriteBatch.Draw(imagePlayer4, boujImageP4, null, new Color(Color.White, Connection4.Alpha), 0, new Vector2(imagePlayer4.Width / 2, imagePlayer4.Height / 2), 1.2f, SpriteEffects.None, 0);
                            }

                            //Affichage stat score
                            if ((P4connect == true) && (menuStat == true) && (MenuFont.visible == true))
                            {
                                // Column 4, 555 pixels right of player 1's.
                                spriteBatch.DrawString(font, vueStatnameP4.ToString(), new Vector2(PosStatJoueur.X + 555, PosStatJoueur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueStatnameP4.ToString().Length * 13.5f, 34), 0.5f, SpriteEffects.None, 0);
                                if (StatMode == 0)
                                {
                                    spriteBatch.DrawString(font, vueScoreP4.ToString(), new Vector2(PosStatScore.X + 555, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueNiveauP4.ToString(), new Vector2(PosStatNiveau.X + 555, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueNiveauP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else if (StatMode == 1)
                                {
                                    spriteBatch.DrawString(font, vueScoreP4.ToString(), new Vector2(PosStatScore.X + 555, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP4.ToString(), new Vector2(PosStatNiveau.X + 555, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueMinP4.ToString().Length + vueSecP4.ToString().Length + 1.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.DrawString(font, vueScoreP4.ToString(), new Vector2(PosStatNiveau.X + 555, PosStatNiveau.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueScoreP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(font, vueTempsP4.ToString(), new Vector2(PosStatScore.X + 555, PosStatScore.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2((vueHeureP4.ToString().Length + vueMinP4.ToString().Length + vueSecP4.ToString().Length + 2.5f) * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                }
                                spriteBatch.DrawString(font, vueTouchP4.ToString(), new Vector2(PosStatTouch.X + 555, PosStatTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueTouchP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMissP4.ToString(), new Vector2(PosStatMiss.X + 555, PosStatMiss.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMissP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentTouchP4.ToString() + " %", new Vector2(PosStatPercentTouch.X + 555, PosStatPercentTouch.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentTouchP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueValideP4.ToString(), new Vector2(PosStatValide.X + 555, PosStatValide.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueValideP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueErreurP4.ToString(), new Vector2(PosStatErreur.X + 555, PosStatErreur.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueErreurP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vuePercentValideP4.ToString() + " %", new Vector2(PosStatPercentGood.X + 555, PosStatPercentGood.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vuePercentValideP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueSuiteP4.ToString(), new Vector2(PosStatSuite.X + 555, PosStatSuite.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueSuiteP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultP4.ToString(), new Vector2(PosStatMult.X + 555, PosStatMult.Y), new Color(Color.Black, MenuFont.Alpha), 0, new Vector2(vueMultP4.ToString().Length * 15.5f, 34), 0.5f, SpriteEffects.None, 0);
                            }
                        }
                        else if (P4connect == true)
                        {
                            if ((Principal == true) || (Connexion == true && Player4 == 0))
                            {
                                // Connect prompt for slot 4, 100 pixels from the bottom-right
                                // corner.
                                spriteBatch.Draw(ConnectPlayer4.sprite, new Vector2(graphics.PreferredBackBufferWidth - 100, graphics.PreferredBackBufferHeight - 100), null, Color.White, 0, new Vector2(ConnectPlayer4.sprite.Width / 2, ConnectPlayer4.sprite.Height / 2), 1, SpriteEffects.None, 0);
                            }
                        }

                        // Multiplayer lane names are drawn at y 610, in flat style only, during
                        // active play. Lane k of N is centred at barreG.X + (2k − 1) × span /
                        // (2N), where span is the gap between the bars. With bars at 200 and 1000
                        // and four players, the names centre near 300, 500, 700 and 900.
                        if ((goPlay == true && (multiplayer == true) && (Pause == false) && (Option == false) && (HowTo == false) && (Perdu == false) && (changeStyle != 1) && (StopJeu == false)))
                        {
                            if (NbPlayer == 2)
                            {
                                // Two players: one quarter and three quarters of the span.
                                spriteBatch.DrawString(font, vueMultinameP1.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 4), 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP1.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP2.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 4) * 3, 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP2.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                            }
                            else if (NbPlayer == 3)
                            {
                                // Three players: one sixth, one half and five sixths of the span.
                                spriteBatch.DrawString(font, vueMultinameP1.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 6), 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP1.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP2.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 2), 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP2.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP3.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 6) * 5, 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP3.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                            }
                            else if (NbPlayer == 4)
                            {
                                // Four players: odd eighths of the span; each name's origin is
                                // 13.5 per character, scaled by ScaleName.
                                spriteBatch.DrawString(font, vueMultinameP1.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 8), 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP1.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP2.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 8) * 3, 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP2.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP3.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 8) * 5, 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP3.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                                spriteBatch.DrawString(font, vueMultinameP4.ToString(), new Vector2(barreG.position.X + ((barreD.position.X - barreG.position.X) / 8) * 7, 610), new Color(CouleurName, AlphaName), 0, new Vector2(vueMultinameP4.ToString().Length * 13.5f, 25), ScaleName, SpriteEffects.None, 0);
                            }
                        }
                    }
                }
                //Fond ecran avec menu
                else
                {
                    // While vueChargement is alive, this single image, centred on the back buffer,
                    // is the only thing drawn over the background.
                    spriteBatch.Draw(vueChargement.sprite, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), null, Color.White, 0, new Vector2(vueChargement.sprite.Width / 2, vueChargement.sprite.Height / 2), 1, SpriteEffects.None, 0);
                }
                //Affichage menu startLangue
                if (startLangue == true)
                {
                    // Language overlay: drawn after everything else, so it sits on top of the
                    // scene or the loading image. The backdrop is drawn whenever startLangue is
                    // set. The two flag images need MenuFont.visible, sit 80 pixels either side of
                    // centre, and fade by their own Alpha times the menu's.
                    spriteBatch.Draw(MenuFont.sprite, centre, null, new Color(Color.White, MenuFont.Alpha), 0, new Vector2(MenuFont.sprite.Width / 2, MenuFont.sprite.Height / 2), 1, SpriteEffects.None, 0);
                    if (MenuFont.visible == true)
                    {
                        spriteBatch.Draw(MenuLogoFrancais.sprite, new Vector2(centre.X - 80, centre.Y), null, new Color(Color.White, MenuLogoFrancais.Alpha * MenuFont.Alpha), 0, new Vector2(MenuLogoFrancais.sprite.Width / 2, MenuLogoFrancais.sprite.Height / 2), 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(MenuLogoAnglais.sprite, new Vector2(centre.X + 80, centre.Y), null, new Color(Color.White, MenuLogoAnglais.Alpha * MenuFont.Alpha), 0, new Vector2(MenuLogoAnglais.sprite.Width / 2, MenuLogoAnglais.sprite.Height / 2), 1, SpriteEffects.None, 0);
                    }
                }
            }

            // End submits every queued sprite in call order. Each Begin needs exactly one End, and
            // calling Begin again on a batch that is still open throws, so any early return
            // between the two would break the next frame.
            spriteBatch.End();

            // base.Draw lets the framework draw any registered drawable components after the
            // sprite batch has been flushed.
            base.Draw(gameTime);
        }
        #endregion Dessin
    }
}
