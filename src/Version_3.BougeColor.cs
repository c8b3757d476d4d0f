/*
 * Handles one frame of gamepad input for up to four seats, in one of two modes chosen by
 * changeStyle. When changeStyle is not 1, each active seat slides a bar inside its own lane with
 * the left stick and picks one of four colours with A, B, X, Y or a right-stick flick. When
 * changeStyle is 1, each seat turns a cannon with the left stick and fires with a face button, and
 * a shared pool of balls in multiBoulet is moved, scored and relaunched. A layout pass gated by
 * testPlayer sets lanes, bar widths or cannon angles once, and per-frame work is skipped while
 * startFont or vueLevel is alive or PauseActive is set; button presses are found by comparing each
 * pad with the oldPlay state saved on the previous handled frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace Color_I
{
    public partial class Version_3 : Game
    {
         /// <summary>
         /// Returns nothing and works only through fields of the partial Version_3 class: the
         /// Joueur bars, the CanonP cannons, the multiBoulet pool, the per-seat statistics and the
         /// effect slots. It leaves the pad states in oldPlay1..4 for the next call to compare
         /// against.
         /// </summary>
         public void UpdateBougeColor()
            {
                // Every pad is read once here, so all tests in this frame see the same snapshot;
                // XNA returns a disconnected default state, with centred sticks and released
                // buttons, for a pad that is not plugged in.
                GamePadState play1State = GamePad.GetState(PlayerIndex.One);
                GamePadState play2State = GamePad.GetState(PlayerIndex.Two);
                GamePadState play3State = GamePad.GetState(PlayerIndex.Three);
                GamePadState play4State = GamePad.GetState(PlayerIndex.Four);

                // One-time setup: this block clears testPlayer at its end, so lanes, widths and
                // angles stay fixed until testPlayer is raised again.
                if (testPlayer)
                {
                    // Bar-mode layout. Lanes are cut between the left wall barreG, the dividers
                    // barreMulti1..3 and the right wall barreD. Active seats fill them from left
                    // to right in seat order, so a seat's lane depends on which lower seats are
                    // active, not on its number alone.
                    if (changeStyle != 1f)
                    {
                        // Single player: only the first active seat, in order 1 to 4, is set up,
                        // and it gets the whole field from barreG to barreD at scale 1. Its bar
                        // starts centred, so with barreG at 100 and barreD at 700 the position is
                        // 100 + 600 / 2 = 400.
                        if (NbPlayer == 1)
                        {
                            if (activePlayer1) { Joueur1.alive = true; Joueur1.minX = barreG.position.X; Joueur1.maxX = barreD.position.X; Joueur1.scale = new Vector2(1f, 1); Joueur1.position.X =Joueur1.minX + (Joueur1.maxX - Joueur1.minX) / 2; }
                            else if (activePlayer2) { Joueur2.alive = true; Joueur2.minX = barreG.position.X; Joueur2.maxX = barreD.position.X; Joueur2.scale = new Vector2(1f, 1); Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2; }
                            else if (activePlayer3) { Joueur3.alive = true; Joueur3.minX = barreG.position.X; Joueur3.maxX = barreD.position.X; Joueur3.scale = new Vector2(1f, 1); Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2; }
                            else if (activePlayer4) { Joueur4.alive = true; Joueur4.minX = barreG.position.X; Joueur4.maxX = barreD.position.X; Joueur4.scale = new Vector2(1f, 1); Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2; }   
                        }
                        else if (NbPlayer == 2)
                        {
                            // Two players: the lower active seat takes barreG..barreMulti1 and the
                            // nested test gives the next active seat barreMulti1..barreD. With
                            // seats 2 and 4 active, for example, seat 2 reaches the branch below
                            // and takes the left lane, and seat 4 takes the right.
                            if (activePlayer1) 
                            { 
                                Joueur1.alive = true; Joueur1.minX = barreG.position.X; Joueur1.maxX = barreMulti1.position.X; 
                                Joueur1.position.X = Joueur1.minX + (Joueur1.maxX - Joueur1.minX) / 2;
                                if (activePlayer2) 
                                { 
                                    Joueur2.alive = true; Joueur2.minX = barreMulti1.position.X; Joueur2.maxX = barreD.position.X;
                                    Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2;
                                }
                                else if (activePlayer3) 
                                { 
                                    Joueur3.alive = true; Joueur3.minX = barreMulti1.position.X; Joueur3.maxX = barreD.position.X; 
                                    Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;

                                }
                                else if (activePlayer4) 
                                { 
                                    Joueur4.alive = true; Joueur4.minX = barreMulti1.position.X; Joueur4.maxX = barreD.position.X; 
                                    Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                }
                            }
                            else if (activePlayer2) 
                            { 
                                Joueur2.alive = true; Joueur2.minX = barreG.position.X; Joueur2.maxX = barreMulti1.position.X; 
                                Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2;
                                if (activePlayer3) 
                                { 
                                    Joueur3.alive = true; Joueur3.minX = barreMulti1.position.X; Joueur3.maxX = barreD.position.X; 
                                    Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;
                                }
                                else if (activePlayer4) 
                                { 
                                    Joueur4.alive = true; Joueur4.minX = barreMulti1.position.X; Joueur4.maxX = barreD.position.X; 
                                    Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                }
                            }
                            else if (activePlayer3) 
                            { 
                                Joueur3.alive = true; Joueur3.minX = barreG.position.X; Joueur3.maxX = barreMulti1.position.X; 
                                Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;
                                if (activePlayer4) 
                                { 
                                    Joueur4.alive = true; Joueur4.minX = barreMulti1.position.X; Joueur4.maxX = barreD.position.X; 
                                    Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                }
                            }
                            // Scale 0.85 narrows every bar in a two-player game; the clamp below
                            // treats half a bar as 50 * scale.X, so the half-width kept from the
                            // lane walls becomes 42.5.
                            if (activePlayer1) { Joueur1.scale = new Vector2(0.85f, 1); }
                            if (activePlayer2) { Joueur2.scale = new Vector2(0.85f, 1); }
                            if (activePlayer3) { Joueur3.scale = new Vector2(0.85f, 1); }
                            if (activePlayer4) { Joueur4.scale = new Vector2(0.85f, 1); }
                        }
                        else if (NbPlayer == 3)
                        {
                            // Three players: the nested tests cover each set of three seats
                            // (1-2-3, 1-2-4, 1-3-4, 2-3-4) and hand out barreG..barreMulti1,
                            // barreMulti1..barreMulti2 and barreMulti2..barreD in seat order;
                            // barreMulti3 is not used in this case.
                            if (activePlayer1)
                            {
                                Joueur1.alive = true; Joueur1.minX = barreG.position.X; Joueur1.maxX = barreMulti1.position.X; 
                                Joueur1.position.X = Joueur1.minX + (Joueur1.maxX - Joueur1.minX) / 2;
                                if (activePlayer2) 
                                {
                                    Joueur2.alive = true; Joueur2.minX = barreMulti1.position.X; Joueur2.maxX = barreMulti2.position.X; 
                                    Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2;
                                    if (activePlayer3) 
                                    {
                                        Joueur3.alive = true; Joueur3.minX = barreMulti2.position.X; Joueur3.maxX = barreD.position.X; 
                                        Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;
                                    }
                                    else if (activePlayer4) 
                                    {
                                        Joueur4.alive = true; Joueur4.minX = barreMulti2.position.X; Joueur4.maxX = barreD.position.X; 
                                        Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                    }
                                }
                                else if (activePlayer3) 
                                {
                                    Joueur3.alive = true; Joueur3.minX = barreMulti1.position.X; Joueur3.maxX = barreMulti2.position.X; 
                                    Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;
                                    if (activePlayer4) 
                                    {
                                        Joueur4.alive = true; Joueur4.minX = barreMulti2.position.X; Joueur4.maxX = barreD.position.X; 
                                        Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                    }
                                }
                                
                            }
                            else if (activePlayer2)
                            {
                                Joueur2.alive = true; Joueur2.minX = barreG.position.X; Joueur2.maxX = barreMulti1.position.X; 
                                Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2;
                                if (activePlayer3) 
                                {
                                    Joueur3.alive = true; Joueur3.minX = barreMulti1.position.X; Joueur3.maxX = barreMulti2.position.X; 
                                    Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2;
                                    if (activePlayer4) 
                                    {
                                        Joueur4.alive = true; Joueur4.minX = barreMulti2.position.X; Joueur4.maxX = barreD.position.X; 
                                        Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2;
                                    }
                                }

                            }
                            // Width 0.7 is applied to every active seat after the three lanes are
                            // assigned.
                            if (activePlayer1) { Joueur1.scale = new Vector2(0.7f, 1); }
                            if (activePlayer2) { Joueur2.scale = new Vector2(0.7f, 1); }
                            if (activePlayer3) { Joueur3.scale = new Vector2(0.7f, 1); }
                            if (activePlayer4) { Joueur4.scale = new Vector2(0.7f, 1); }
                        }
                        else if (NbPlayer == 4)
                        {
                            // Four players: each seat has a fixed lane, seat 1 leftmost through
                            // seat 4 rightmost, with the narrowest bar at scale 0.55. Each line is
                            // independent, so an inactive seat just leaves its lane empty.
                            if (activePlayer1) { Joueur1.alive = true; Joueur1.minX = barreG.position.X; Joueur1.maxX = barreMulti1.position.X; Joueur1.scale = new Vector2(0.55f, 1); Joueur1.position.X = Joueur1.minX + (Joueur1.maxX - Joueur1.minX) / 2; }
                            if (activePlayer2) { Joueur2.alive = true; Joueur2.minX = barreMulti1.position.X; Joueur2.maxX = barreMulti2.position.X; Joueur2.scale = new Vector2(0.55f, 1); Joueur2.position.X = Joueur2.minX + (Joueur2.maxX - Joueur2.minX) / 2; }
                            if (activePlayer3) { Joueur3.alive = true; Joueur3.minX = barreMulti2.position.X; Joueur3.maxX = barreMulti3.position.X; Joueur3.scale = new Vector2(0.55f, 1); Joueur3.position.X = Joueur3.minX + (Joueur3.maxX - Joueur3.minX) / 2; }
                            if (activePlayer4) { Joueur4.alive = true; Joueur4.minX = barreMulti3.position.X; Joueur4.maxX = barreD.position.X; Joueur4.scale = new Vector2(0.55f, 1); Joueur4.position.X = Joueur4.minX + (Joueur4.maxX - Joueur4.minX) / 2; }
                        }

                    }
                    else
                    {
                        // Cannon mode only sets starting angles, in radians; shots later leave
                        // along (-sin r, cos r) with screen Y pointing down. Seat 1 at 2.05 gives
                        // about (-0.89, -0.46), up and to the left, and seat 2 mirrors it to the
                        // right. Seats 3 and 4, at plus and minus 1.05, give about (-0.87, 0.50)
                        // and (0.87, 0.50), pointing downward.
                        if (activePlayer1) { CanonP1.rotation = 2.05f; CanonP1.alive = true; }
                        if (activePlayer2) { CanonP2.rotation = -2.05f; CanonP2.alive = true; }
                        if (activePlayer3) { CanonP3.rotation = 1.05f; CanonP3.alive = true; }
                        if (activePlayer4) { CanonP4.rotation = -1.05f; CanonP4.alive = true; }
                    }
                    // Clearing the flag here is what limits the layout to one run; a changed
                    // NbPlayer or active seat takes effect only after testPlayer is set again.
                    testPlayer = false;
                }
    
                // Movement, colour and firing all stop while a start or level screen is alive or
                // the game is paused. oldPlay is not refreshed then, so a button pressed during
                // the pause and still held when it ends counts as a fresh press on the first frame
                // back.
                if (!startFont.alive && !vueLevel.alive && !PauseActive)
                {
                   
    
                    if (changeStyle != 1f)
                    {
                        // Bar step is left-stick X times the seat's speed, divided by SlowPause.
                        // With P1vitJoueur 10 and the stick fully right, the bar moves 10 pixels
                        // at SlowPause 1 and 5 at SlowPause 2.
                        if (activePlayer1)
                        {
                            movementX1 = play1State.ThumbSticks.Left.X * P1vitJoueur;
                            Joueur1.position.X += movementX1 / SlowPause;
                            // The clamp keeps the bar's half-width, 50 * scale.X, plus a 2.5 gap
                            // inside its lane. With scale 0.55 and minX 100 the left-edge limit is
                            // 102.5; the test has 1 more of slack, so any centre below 131 snaps
                            // to 102.5 + 27.5 = 130. The right side works the same way against
                            // maxX.
                            if (Joueur1.position.X - 50 * Joueur1.scale.X - 1f < Joueur1.minX + 2.5f) { Joueur1.position.X = Joueur1.minX + 2.5f + 50 * Joueur1.scale.X; }
                            else if (Joueur1.position.X + 50 * Joueur1.scale.X + 1f > Joueur1.maxX - 2.5f) { Joueur1.position.X = Joueur1.maxX - 2.5f - 50 * Joueur1.scale.X; }
                        }
                        // Seats 2 to 4 move and clamp exactly like seat 1, each against its own
                        // lane limits and speed.
                        if (activePlayer2)
                        {
                            movementX2 = play2State.ThumbSticks.Left.X * P2vitJoueur;
                            Joueur2.position.X += movementX2 / SlowPause;
                            if (Joueur2.position.X - 50 * Joueur2.scale.X - 1f < Joueur2.minX + 2.5f) { Joueur2.position.X = Joueur2.minX + 2.5f + 50 * Joueur2.scale.X; }
                            else if (Joueur2.position.X + 50 * Joueur2.scale.X + 1f > Joueur2.maxX - 2.5f) { Joueur2.position.X = Joueur2.maxX - 2.5f - 50 * Joueur2.scale.X; }
                        }
                        if (activePlayer3)
                        {
                            movementX3 = play3State.ThumbSticks.Left.X * P3vitJoueur;
                            Joueur3.position.X += movementX3 / SlowPause;
                            if (Joueur3.position.X - 50 * Joueur3.scale.X - 1f < Joueur3.minX + 2.5f) { Joueur3.position.X = Joueur3.minX + 2.5f + 50 * Joueur3.scale.X; }
                            else if (Joueur3.position.X + 50 * Joueur3.scale.X + 1f > Joueur3.maxX - 2.5f) { Joueur3.position.X = Joueur3.maxX - 2.5f - 50 * Joueur3.scale.X; }
                        }
                        if (activePlayer4)
                        {
                            movementX4 = play4State.ThumbSticks.Left.X * P4vitJoueur;
                            Joueur4.position.X += movementX4 / SlowPause;
                            if (Joueur4.position.X - 50 * Joueur4.scale.X - 1f < Joueur4.minX + 2.5f) { Joueur4.position.X = Joueur4.minX + 2.5f + 50 * Joueur4.scale.X; }
                            else if (Joueur4.position.X + 50 * Joueur4.scale.X + 1f > Joueur4.maxX - 2.5f) { Joueur4.position.X = Joueur4.maxX - 2.5f - 50 * Joueur4.scale.X; }
                        }
                        // Colour choice for seat 1, kept in testBarre1 as 0 for A, 1 for B, 2 for
                        // X and 3 for Y. A pick comes either from a fresh button press or from the
                        // right-stick direction that an earlier frame stored in P1stickColor. This
                        // block tests Joueur1.alive rather than activePlayer1.
                        if (Joueur1.alive)
                        {
                                // While okColor is set, the bar shows the multicolour sprite every
                                // frame and testmulticolor1 records that. Picks still update
                                // testBarre1, so the bar's own colour is ready when okColor ends.
                                if (okColor)
                                {
                                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_multicolor");
                                    testmulticolor1 = true;
                                    if ((oldPlay1.Buttons.A == ButtonState.Released && play1State.Buttons.A == ButtonState.Pressed) || P1stickColor == 0f)
                                    {
                                        if (testBarre1 != 0f) { testBarre1 = 0f; }
                                    }
                                    if ((oldPlay1.Buttons.B == ButtonState.Released && play1State.Buttons.B == ButtonState.Pressed) || P1stickColor == 1f)
                                    {
                                        if (testBarre1 != 1f) { testBarre1 = 1f; }
                                    }
                                    if ((oldPlay1.Buttons.X == ButtonState.Released && play1State.Buttons.X == ButtonState.Pressed) || P1stickColor == 2f)
                                    {
                                        if (testBarre1 != 2f) { testBarre1 = 2f; }
                                    }
                                    if ((oldPlay1.Buttons.Y == ButtonState.Released && play1State.Buttons.Y == ButtonState.Pressed) || P1stickColor == 3f)
                                    {
                                        if (testBarre1 != 3f) { testBarre1 = 3f; }
                                    }   
                                }
                                else
                                {
                                    // Outside multicolour the sprite is reloaded only on a change.
                                    // That is either a new pick that differs from testBarre1, or
                                    // the first frame after okColor ends, when the colour already
                                    // in testBarre1 replaces the multicolour sprite. Each branch
                                    // clears testmulticolor1, so later tests fire only on a real
                                    // new pick. If two picks arrive in one frame, the later test
                                    // (order A, B, X, Y) wins.
                                    if ((((oldPlay1.Buttons.A == ButtonState.Released && play1State.Buttons.A == ButtonState.Pressed) || P1stickColor == 0f) && testBarre1 != 0f) || (testmulticolor1 && testBarre1 == 0f))
                                    {
                                        Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A"); testBarre1 = 0f; testmulticolor1 = false;
                                    }
                                    if ((((oldPlay1.Buttons.B == ButtonState.Released && play1State.Buttons.B == ButtonState.Pressed) || P1stickColor == 1f) && testBarre1 != 1f) || (testmulticolor1 && testBarre1 == 1f))
                                    {
                                        Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_B"); testBarre1 = 1f; testmulticolor1 = false;
                                    }
                                    if ((((oldPlay1.Buttons.X == ButtonState.Released && play1State.Buttons.X == ButtonState.Pressed) || P1stickColor == 2f) && testBarre1 != 2f) || (testmulticolor1 && testBarre1 == 2f))
                                    {
                                        Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_X"); testBarre1 = 2f; testmulticolor1 = false;
                                    }
                                    if ((((oldPlay1.Buttons.Y == ButtonState.Released && play1State.Buttons.Y == ButtonState.Pressed) || P1stickColor == 3f) && testBarre1 != 3f) || (testmulticolor1 && testBarre1 == 3f))
                                    {
                                        Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_Y"); testBarre1 = 3f; testmulticolor1 = false;
                                    }
                                }
                                
                            
                            // A right-stick flick picks a colour like the face buttons. The stick
                            // must pass 0.3 on one axis and beat the other axis in size (the
                            // square root of a square is the absolute value): down gives 0, right
                            // 1, left 2, up 3, anything else 4. So (0.2, -0.8) gives 0 and an
                            // exact diagonal (0.5, 0.5) gives 4. For seat 1 this is re-read only
                            // when the stick sat inside the 0.3 dead zone last frame, so a held
                            // direction keeps its value, and the stick must stay centred two
                            // frames in a row before P1stickColor returns to 4.
                            if (oldPlay1.ThumbSticks.Right.X < 0.3f && oldPlay1.ThumbSticks.Right.X > -0.3f && oldPlay1.ThumbSticks.Right.Y < 0.3f && oldPlay1.ThumbSticks.Right.Y > -0.3f)
                            {
                                //TURN BOT
                                if (play1State.ThumbSticks.Right.Y <= -0.3f && play1State.ThumbSticks.Right.Y < -(float)Math.Sqrt(Math.Pow(play1State.ThumbSticks.Right.X, 2))) { P1stickColor = 0f; }
                                //TURN RIGHT
                                else if (play1State.ThumbSticks.Right.X >= 0.3f && play1State.ThumbSticks.Right.X > (float)Math.Sqrt(Math.Pow(play1State.ThumbSticks.Right.Y, 2))) { P1stickColor = 1f; }
                                //TURN LEFT
                                else if (play1State.ThumbSticks.Right.X <= -0.3f && play1State.ThumbSticks.Right.X < -(float)Math.Sqrt(Math.Pow(play1State.ThumbSticks.Right.Y, 2))) { P1stickColor = 2f; }
                                //TURN UP
                                else if (play1State.ThumbSticks.Right.Y >= 0.3f && play1State.ThumbSticks.Right.Y > (float)Math.Sqrt(Math.Pow(play1State.ThumbSticks.Right.X, 2))) { P1stickColor = 3f; }
                                else { P1stickColor = 4f; }
                            }
                            // Saved after both the colour tests and the stick check, so next
                            // frame's press edges and dead-zone test compare against this frame.
                            oldPlay1 = play1State;
                        }
                        // Seats 2 to 4 repeat seat 1's colour logic with two differences. A press
                        // is detected as old != new with new Pressed, which for a two-state
                        // ButtonState is the same released-to-pressed edge. The right-stick
                        // direction is also re-read every frame, so P2stickColor drops to 4 as
                        // soon as the stick leaves a direction zone.
                        if (Joueur2.alive)
                        {
                                if (okColor)
                                {
                                    Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_multicolor");
                                    testmulticolor2 = true;
                                    // A held stick direction re-asserts its colour on every frame
                                    // here, while a button counts only on the frame it goes down.
                                    if ((oldPlay2.Buttons.A != play2State.Buttons.A && play2State.Buttons.A == ButtonState.Pressed) || P2stickColor == 0f) { if (testBarre2 != 0f) { testBarre2 = 0f; } }
                                    if ((oldPlay2.Buttons.B != play2State.Buttons.B && play2State.Buttons.B == ButtonState.Pressed) || P2stickColor == 1f) { if (testBarre2 != 1f) { testBarre2 = 1f; } }
                                    if ((oldPlay2.Buttons.X != play2State.Buttons.X && play2State.Buttons.X == ButtonState.Pressed) || P2stickColor == 2f) { if (testBarre2 != 2f) { testBarre2 = 2f; } }
                                    if ((oldPlay2.Buttons.Y != play2State.Buttons.Y && play2State.Buttons.Y == ButtonState.Pressed) || P2stickColor == 3f) { if (testBarre2 != 3f) { testBarre2 = 3f; } }
                                }
                                else
                                {
                                    // The same reload rule as seat 1 applies: the sprite changes
                                    // only for a pick different from testBarre2, or once when
                                    // leaving multicolour mode.
                                    if ((((oldPlay2.Buttons.A != play2State.Buttons.A && play2State.Buttons.A == ButtonState.Pressed) || P2stickColor == 0f) && testBarre2 != 0f) || (testmulticolor2 && testBarre2 == 0f)) { Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A"); testBarre2 = 0f; testmulticolor2 = false; }
                                    if ((((oldPlay2.Buttons.B != play2State.Buttons.B && play2State.Buttons.B == ButtonState.Pressed) || P2stickColor == 1f) && testBarre2 != 1f) || (testmulticolor2 && testBarre2 == 1f)) { Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_B"); testBarre2 = 1f; testmulticolor2 = false; }
                                    if ((((oldPlay2.Buttons.X != play2State.Buttons.X && play2State.Buttons.X == ButtonState.Pressed) || P2stickColor == 2f) && testBarre2 != 2f) || (testmulticolor2 && testBarre2 == 2f)) { Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_X"); testBarre2 = 2f; testmulticolor2 = false; }
                                    if ((((oldPlay2.Buttons.Y != play2State.Buttons.Y && play2State.Buttons.Y == ButtonState.Pressed) || P2stickColor == 3f) && testBarre2 != 3f) || (testmulticolor2 && testBarre2 == 3f)) { Joueur2.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_Y"); testBarre2 = 3f; testmulticolor2 = false; }
                                }
                            
                            
                            //TURN BOT
                            if (play2State.ThumbSticks.Right.Y <= -0.3f && play2State.ThumbSticks.Right.Y < -(float)Math.Sqrt(Math.Pow(play2State.ThumbSticks.Right.X, 2))) { P2stickColor = 0f; }
                            //TURN RIGHT
                            else if (play2State.ThumbSticks.Right.X >= 0.3f && play2State.ThumbSticks.Right.X > (float)Math.Sqrt(Math.Pow(play2State.ThumbSticks.Right.Y, 2))) { P2stickColor = 1f; }
                            //TURN LEFT
                            else if (play2State.ThumbSticks.Right.X <= -0.3f && play2State.ThumbSticks.Right.X < -(float)Math.Sqrt(Math.Pow(play2State.ThumbSticks.Right.Y, 2))) { P2stickColor = 2f; }
                            //TURN UP
                            else if (play2State.ThumbSticks.Right.Y >= 0.3f && play2State.ThumbSticks.Right.Y > (float)Math.Sqrt(Math.Pow(play2State.ThumbSticks.Right.X, 2))) { P2stickColor = 3f; }
                            else { P2stickColor = 4f; }
    
                            // Saved here so seat 2's next press edges compare against this frame.
                            oldPlay2 = play2State;
                        }
                        // Seat 3 follows seat 2's rules using its own testBarre3, testmulticolor3
                        // and P3stickColor.
                        if (Joueur3.alive)
                        {
                                if (okColor)
                                {
                                    Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_multicolor");
                                    testmulticolor3 = true;
                                    if ((oldPlay3.Buttons.A != play3State.Buttons.A && play3State.Buttons.A == ButtonState.Pressed) || P3stickColor == 0f) { if (testBarre3 != 0f) { testBarre3 = 0f; } }
                                    if ((oldPlay3.Buttons.B != play3State.Buttons.B && play3State.Buttons.B == ButtonState.Pressed) || P3stickColor == 1f) { if (testBarre3 != 1f) { testBarre3 = 1f; } }
                                    if ((oldPlay3.Buttons.X != play3State.Buttons.X && play3State.Buttons.X == ButtonState.Pressed) || P3stickColor == 2f) { if (testBarre3 != 2f) { testBarre3 = 2f; } }
                                    if ((oldPlay3.Buttons.Y != play3State.Buttons.Y && play3State.Buttons.Y == ButtonState.Pressed) || P3stickColor == 3f) { if (testBarre3 != 3f) { testBarre3 = 3f; } }
                                }
                                else
                                {
                                    if ((((oldPlay3.Buttons.A != play3State.Buttons.A && play3State.Buttons.A == ButtonState.Pressed) || P3stickColor == 0f) && testBarre3 != 0f) || (testmulticolor3 && testBarre3 == 0f)) { Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A"); testBarre3 = 0f; testmulticolor3 = false; }
                                    if ((((oldPlay3.Buttons.B != play3State.Buttons.B && play3State.Buttons.B == ButtonState.Pressed) || P3stickColor == 1f) && testBarre3 != 1f) || (testmulticolor3 && testBarre3 == 1f)) { Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_B"); testBarre3 = 1f; testmulticolor3 = false; }
                                    if ((((oldPlay3.Buttons.X != play3State.Buttons.X && play3State.Buttons.X == ButtonState.Pressed) || P3stickColor == 2f) && testBarre3 != 2f) || (testmulticolor3 && testBarre3 == 2f)) { Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_X"); testBarre3 = 2f; testmulticolor3 = false; }
                                    if ((((oldPlay3.Buttons.Y != play3State.Buttons.Y && play3State.Buttons.Y == ButtonState.Pressed) || P3stickColor == 3f) && testBarre3 != 3f) || (testmulticolor3 && testBarre3 == 3f)) { Joueur3.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_Y"); testBarre3 = 3f; testmulticolor3 = false; }
                                }
                            
                            //TURN BOT
                            if (play3State.ThumbSticks.Right.Y <= -0.3f && play3State.ThumbSticks.Right.Y < -(float)Math.Sqrt(Math.Pow(play3State.ThumbSticks.Right.X, 2))) { P3stickColor = 0f; }
                            //TURN RIGHT
                            else if (play3State.ThumbSticks.Right.X >= 0.3f && play3State.ThumbSticks.Right.X > (float)Math.Sqrt(Math.Pow(play3State.ThumbSticks.Right.Y, 2))) { P3stickColor = 1f; }
                            //TURN LEFT
                            else if (play3State.ThumbSticks.Right.X <= -0.3f && play3State.ThumbSticks.Right.X < -(float)Math.Sqrt(Math.Pow(play3State.ThumbSticks.Right.Y, 2))) { P3stickColor = 2f; }
                            //TURN UP
                            else if (play3State.ThumbSticks.Right.Y >= 0.3f && play3State.ThumbSticks.Right.Y > (float)Math.Sqrt(Math.Pow(play3State.ThumbSticks.Right.X, 2))) { P3stickColor = 3f; }
                            else { P3stickColor = 4f; }
    
                            oldPlay3 = play3State;
                        }
                        // Seat 4 follows the same rules using testBarre4, testmulticolor4 and
                        // P4stickColor.
                        if (Joueur4.alive)
                        {
                                if (okColor)
                                {
                                    Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_multicolor");
                                    testmulticolor4 = true;
                                    if ((oldPlay4.Buttons.A != play4State.Buttons.A && play4State.Buttons.A == ButtonState.Pressed) || P4stickColor == 0f) { if (testBarre4 != 0f) { testBarre4 = 0f; } }
                                    if ((oldPlay4.Buttons.B != play4State.Buttons.B && play4State.Buttons.B == ButtonState.Pressed) || P4stickColor == 1f) { if (testBarre4 != 1f) { testBarre4 = 1f; } }
                                    if ((oldPlay4.Buttons.X != play4State.Buttons.X && play4State.Buttons.X == ButtonState.Pressed) || P4stickColor == 2f) { if (testBarre4 != 2f) { testBarre4 = 2f; } }
                                    if ((oldPlay4.Buttons.Y != play4State.Buttons.Y && play4State.Buttons.Y == ButtonState.Pressed) || P4stickColor == 3f) { if (testBarre4 != 3f) { testBarre4 = 3f; } }
                                }
                                else
                                {
                                    if ((((oldPlay4.Buttons.A != play4State.Buttons.A && play4State.Buttons.A == ButtonState.Pressed) || P4stickColor == 0f) && testBarre4 != 0f) || (testmulticolor4 && testBarre4 == 0f)) { Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A"); testBarre4 = 0f; testmulticolor4 = false; }
                                    if ((((oldPlay4.Buttons.B != play4State.Buttons.B && play4State.Buttons.B == ButtonState.Pressed) || P4stickColor == 1f) && testBarre4 != 1f) || (testmulticolor4 && testBarre4 == 1f)) { Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_B"); testBarre4 = 1f; testmulticolor4 = false; }
                                    if ((((oldPlay4.Buttons.X != play4State.Buttons.X && play4State.Buttons.X == ButtonState.Pressed) || P4stickColor == 2f) && testBarre4 != 2f) || (testmulticolor4 && testBarre4 == 2f)) { Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_X"); testBarre4 = 2f; testmulticolor4 = false; }
                                    if ((((oldPlay4.Buttons.Y != play4State.Buttons.Y && play4State.Buttons.Y == ButtonState.Pressed) || P4stickColor == 3f) && testBarre4 != 3f) || (testmulticolor4 && testBarre4 == 3f)) { Joueur4.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_Y"); testBarre4 = 3f; testmulticolor4 = false; }
                                }
                            
                            //TURN BOT
                            if (play4State.ThumbSticks.Right.Y <= -0.3f && play4State.ThumbSticks.Right.Y < -(float)Math.Sqrt(Math.Pow(play4State.ThumbSticks.Right.X, 2))) { P4stickColor = 0f; }
                            //TURN RIGHT
                            else if (play4State.ThumbSticks.Right.X >= 0.3f && play4State.ThumbSticks.Right.X > (float)Math.Sqrt(Math.Pow(play4State.ThumbSticks.Right.Y, 2))) { P4stickColor = 1f; }
                            //TURN LEFT
                            else if (play4State.ThumbSticks.Right.X <= -0.3f && play4State.ThumbSticks.Right.X < -(float)Math.Sqrt(Math.Pow(play4State.ThumbSticks.Right.Y, 2))) { P4stickColor = 2f; }
                            //TURN UP
                            else if (play4State.ThumbSticks.Right.Y >= 0.3f && play4State.ThumbSticks.Right.Y > (float)Math.Sqrt(Math.Pow(play4State.ThumbSticks.Right.X, 2))) { P4stickColor = 3f; }
                            else { P4stickColor = 4f; }
                            // Saved last so seat 4's next press edges compare against this frame.
                            oldPlay4 = play4State;
                        }
                    }
                    else
                    {
                        // Cannon aiming turns the cannon with the left stick X, using a ramp.
                        // Inside the ±0.2 dead zone, rotCanonP1 resets to 0.8; outside it, the
                        // ramp grows by 0.07 per frame until it reaches at least 3. That takes 32
                        // frames and ends near 3.04, so holding the stick speeds the turn up
                        // almost fourfold.
                        if (activePlayer1)
                        {
                            if (play1State.ThumbSticks.Left.X < 0.2f && play1State.ThumbSticks.Left.X > -0.2f)
                            {
                                rotCanonP1 = 0.8f;
                            }
                            else
                            {
                                if (rotCanonP1 < 3f) { rotCanonP1 += 0.07f; }
                            }
                            // The turn per frame is stickX / ((24 - speed / 2.5) * 4) * ramp, so a
                            // faster seat turns faster. With P1vitJoueur 10 and the stick fully
                            // over, the divisor is (24 - 4) * 4 = 80, giving 0.01 radian at first
                            // and about 0.038 at full ramp. The dead zone only resets the ramp, so
                            // small stick values inside it still turn slightly. Unlike bar
                            // movement, this step is not divided by SlowPause.
                            CanonP1.rotation += play1State.ThumbSticks.Left.X / ((24 - P1vitJoueur / 2.5f) * 4) * rotCanonP1;
                        }
                        if (activePlayer2)
                        {
                            if (play2State.ThumbSticks.Left.X < 0.2f && play2State.ThumbSticks.Left.X > -0.2f)
                            {
                                rotCanonP2 = 0.8f;
                            }
                            else
                            {
                                if (rotCanonP2 < 3f) { rotCanonP2 += 0.07f; }
                            }
                            CanonP2.rotation += play2State.ThumbSticks.Left.X / ((24 - P2vitJoueur / 2.5f) * 4) * rotCanonP2;
                        }
                        if (activePlayer3)
                        {
                            if (play3State.ThumbSticks.Left.X < 0.2f && play3State.ThumbSticks.Left.X > -0.2f)
                            {
                                rotCanonP3 = 0.8f;
                            }
                            else
                            {
                                if (rotCanonP3 < 3f) { rotCanonP3 += 0.07f; }
                            }
                            CanonP3.rotation += play3State.ThumbSticks.Left.X / ((24 - P3vitJoueur / 2.5f) * 4) * rotCanonP3;
                        }
                        if (activePlayer4)
                        {
                            if (play4State.ThumbSticks.Left.X < 0.2f && play4State.ThumbSticks.Left.X > -0.2f)
                            {
                                rotCanonP4 = 0.8f;
                            }
                            else
                            {
                                if (rotCanonP4 < 3f) { rotCanonP4 += 0.07f; }
                            }
                            CanonP4.rotation += play4State.ThumbSticks.Left.X / ((24 - P4vitJoueur / 2.5f) * 4) * rotCanonP4;

                        }

                        // Fire buttons are read only while SlowPause is at most 8, and in cannon
                        // mode oldPlay1..4 are refreshed only inside this block. With SlowPause
                        // above 8, a button pressed then and still held counts as a new press once
                        // the slowdown falls back.
                        if (SlowPause <= 8f)
                        {
                            if (activePlayer1)
                            {
                                // A fresh press on A, B, X or Y sets the shot colour 0 to 3 and
                                // raises newBouletP1; the ball itself is launched later in the
                                // pool loop. If several buttons go down in one frame, the last one
                                // tested sets the colour and only one shot is queued.
                                if (oldPlay1.Buttons.A == ButtonState.Released && play1State.Buttons.A == ButtonState.Pressed) { CannonColorP1 = 0f; newBouletP1 = true; }
                                if (oldPlay1.Buttons.B == ButtonState.Released && play1State.Buttons.B == ButtonState.Pressed) { CannonColorP1 = 1f; newBouletP1 = true; }
                                if (oldPlay1.Buttons.X == ButtonState.Released && play1State.Buttons.X == ButtonState.Pressed) { CannonColorP1 = 2f; newBouletP1 = true; }
                                if (oldPlay1.Buttons.Y == ButtonState.Released && play1State.Buttons.Y == ButtonState.Pressed) { CannonColorP1 = 3f; newBouletP1 = true; }

                                oldPlay1 = play1State;
                            }
                            if (activePlayer2)
                            {
                                if (oldPlay2.Buttons.A == ButtonState.Released && play2State.Buttons.A == ButtonState.Pressed) { CannonColorP2 = 0f; newBouletP2 = true; }
                                if (oldPlay2.Buttons.B == ButtonState.Released && play2State.Buttons.B == ButtonState.Pressed) { CannonColorP2 = 1f; newBouletP2 = true; }
                                if (oldPlay2.Buttons.X == ButtonState.Released && play2State.Buttons.X == ButtonState.Pressed) { CannonColorP2 = 2f; newBouletP2 = true; }
                                if (oldPlay2.Buttons.Y == ButtonState.Released && play2State.Buttons.Y == ButtonState.Pressed) { CannonColorP2 = 3f; newBouletP2 = true; }
                                oldPlay2 = play2State;
                            }
                            if (activePlayer3)
                            {
                                if (oldPlay3.Buttons.A == ButtonState.Released && play3State.Buttons.A == ButtonState.Pressed) { CannonColorP3 = 0f; newBouletP3 = true; }
                                if (oldPlay3.Buttons.B == ButtonState.Released && play3State.Buttons.B == ButtonState.Pressed) { CannonColorP3 = 1f; newBouletP3 = true; }
                                if (oldPlay3.Buttons.X == ButtonState.Released && play3State.Buttons.X == ButtonState.Pressed) { CannonColorP3 = 2f; newBouletP3 = true; }
                                if (oldPlay3.Buttons.Y == ButtonState.Released && play3State.Buttons.Y == ButtonState.Pressed) { CannonColorP3 = 3f; newBouletP3 = true; }
                                oldPlay3 = play3State;
                            }
                            if (activePlayer4)
                            {
                                if (oldPlay4.Buttons.A == ButtonState.Released && play4State.Buttons.A == ButtonState.Pressed) { CannonColorP4 = 0f; newBouletP4 = true; }
                                if (oldPlay4.Buttons.B == ButtonState.Released && play4State.Buttons.B == ButtonState.Pressed) { CannonColorP4 = 1f; newBouletP4 = true; }
                                if (oldPlay4.Buttons.X == ButtonState.Released && play4State.Buttons.X == ButtonState.Pressed) { CannonColorP4 = 2f; newBouletP4 = true; }
                                if (oldPlay4.Buttons.Y == ButtonState.Released && play4State.Buttons.Y == ButtonState.Pressed) { CannonColorP4 = 3f; newBouletP4 = true; }
                                oldPlay4 = play4State;
                            }
                        }

                    // Ball pool pass. Live balls are moved and tested; a dead ball is reused as a
                    // new shot while any newBouletP flag is pending. Each dead slot serves one
                    // seat, in order 1 to 4, so several pending shots use several dead slots in
                    // one pass. A shot with no free slot stays queued for a later frame, and a
                    // ball launched here does not move until the next frame.
                    foreach (GameObject Boulet in multiBoulet)
                    {
                        if (Boulet.alive == true)
                        {
                            // Velocity is set as a unit vector at launch, so at SlowPause 1 a ball
                            // covers 10 pixels per frame and at SlowPause 8 it covers 1.25.
                            Boulet.position += Boulet.velocity * (10f / SlowPause);

                            // The hit test treats BonusAleat as a 60 by 60 square from its
                            // top-left position and the ball as a point. A hit adds one to the
                            // owner's SaveValide and SaveTouch. This branch does not clear alive,
                            // so the counts rise on every frame the ball stays inside the square.
                            if (BonusAleat.alive && BonusAleat.position.X + 60 >= Boulet.position.X && BonusAleat.position.X <= Boulet.position.X && BonusAleat.position.Y + 60 >= Boulet.position.Y && BonusAleat.position.Y <= Boulet.position.Y)
                            {
                                if (Boulet.joueur == 1)
                                {
                                    P1SaveValide++;
                                    P1SaveTouch++;
                                }
                                else if (Boulet.joueur == 2)
                                {
                                    P2SaveValide++;
                                    P2SaveTouch++;
                                }
                                else if (Boulet.joueur == 3)
                                {
                                    P3SaveValide++;
                                    P3SaveTouch++;
                                }
                                else if (Boulet.joueur == 4)
                                {
                                    P4SaveValide++;
                                    P4SaveTouch++;
                                }

                            }
                            else if (Boulet.position.X < barreG.position.X || Boulet.position.X > barreD.position.X || Boulet.position.Y < 0 || Boulet.position.Y > graphics.PreferredBackBufferHeight)
                            {
                                // A ball that leaves the field, left of barreG, right of barreD,
                                // above 0 or below the back-buffer height, counts as a miss for
                                // its owner. It also resets the matching maxP1SaveSuite to
                                // maxP4SaveSuite to 0. The bonus test runs first, so a ball inside
                                // the bonus square is never counted as out in the same frame.
                                if (Boulet.joueur == 1)
                                {
                                    P1SaveMiss++;
                                    maxP1SaveSuite = 0;
                                }
                                else if (Boulet.joueur == 2)
                                {
                                    P2SaveMiss++;
                                    maxP2SaveSuite = 0;
                                }
                                else if (Boulet.joueur == 3)
                                {
                                    P3SaveMiss++;
                                    maxP3SaveSuite = 0;
                                }
                                else if (Boulet.joueur == 4)
                                {
                                    P4SaveMiss++;
                                    maxP4SaveSuite = 0;
                                }
                                // Clearing alive makes this slot available to the launch branch on
                                // a later pass.
                                Boulet.alive = false;
                            }
                            // Eight effect slots follow a ball by its number. When testEffect1..8
                            // equals this ball's number, that slot copies the ball's couleur and
                            // current position and resets newEffectN to 0, every frame. These
                            // lines also run on the frame the ball is freed, so the slot keeps its
                            // last position.
                            if (testEffect1 == Boulet.number) { effectColor1 = Boulet.couleur; effectX1 = Boulet.position.X; effectY1 = Boulet.position.Y; newEffect1 = 0; }
                            if (testEffect2 == Boulet.number) { effectColor2 = Boulet.couleur; effectX2 = Boulet.position.X; effectY2 = Boulet.position.Y; newEffect2 = 0; }
                            if (testEffect3 == Boulet.number) { effectColor3 = Boulet.couleur; effectX3 = Boulet.position.X; effectY3 = Boulet.position.Y; newEffect3 = 0; }
                            if (testEffect4 == Boulet.number) { effectColor4 = Boulet.couleur; effectX4 = Boulet.position.X; effectY4 = Boulet.position.Y; newEffect4 = 0; }
                            if (testEffect5 == Boulet.number) { effectColor5 = Boulet.couleur; effectX5 = Boulet.position.X; effectY5 = Boulet.position.Y; newEffect5 = 0; }
                            if (testEffect6 == Boulet.number) { effectColor6 = Boulet.couleur; effectX6 = Boulet.position.X; effectY6 = Boulet.position.Y; newEffect6 = 0; }
                            if (testEffect7 == Boulet.number) { effectColor7 = Boulet.couleur; effectX7 = Boulet.position.X; effectY7 = Boulet.position.Y; newEffect7 = 0; }
                            if (testEffect8 == Boulet.number) { effectColor8 = Boulet.couleur; effectX8 = Boulet.position.X; effectY8 = Boulet.position.Y; newEffect8 = 0; }

                        }
                        else if (newBouletP1 || newBouletP2 || newBouletP3 || newBouletP4)
                        {
                            // Pending shots are served in seat order, so if seats 1 and 3 both
                            // fired, this slot goes to seat 1 and the next dead slot to seat 3. In
                            // multicolour mode every shot uses frame 4 and colour 4 instead of the
                            // chosen CannonColor.
                            if (newBouletP1)
                            {
                                if (!okColor) { Boulet.frameX = (int)CannonColorP1; Boulet.color = CannonColorP1; }
                                else { Boulet.frameX = 4; Boulet.color = 4f; }
                                // SavePlay counts launches per seat, alongside the hit and miss
                                // counts updated for live balls above.
                                P1SavePlay++;
                                Boulet.joueur = 1;
                            }
                            else if (newBouletP2) 
                            {   if (!okColor) { Boulet.frameX = (int)CannonColorP2; Boulet.color = CannonColorP2; }
                                else { Boulet.frameX = 4; Boulet.color = 4f; }
                                P2SavePlay++;
                                Boulet.joueur = 2;
                            }
                            else if (newBouletP3) 
                            {   if (!okColor) { Boulet.frameX = (int)CannonColorP3; Boulet.color = CannonColorP3; }
                                else { Boulet.frameX = 4; Boulet.color = 4f; }
                                P3SavePlay++;
                                Boulet.joueur = 3;
                            }
                            else if (newBouletP4) 
                            {   if (!okColor) { Boulet.frameX = (int)CannonColorP4; Boulet.color = CannonColorP4; }
                                else { Boulet.frameX = 4; Boulet.color = 4f; }
                                P4SavePlay++;
                                Boulet.joueur = 4;
                            }

                            // The direction comes from the owner's cannon angle as (-sin r, cos
                            // r): r = 0 fires straight down the screen, and r = 2.05 gives about
                            // (-0.89, -0.46), up and to the left. Boulet.joueur was set just
                            // above, so only one of these four lines applies.
                            if(Boulet.joueur == 1) { Boulet.velocity.X = -(float)Math.Sin(CanonP1.rotation); Boulet.velocity.Y = (float)Math.Cos(CanonP1.rotation); }
                            if(Boulet.joueur == 2) { Boulet.velocity.X = -(float)Math.Sin(CanonP2.rotation); Boulet.velocity.Y = (float)Math.Cos(CanonP2.rotation); }
                            if(Boulet.joueur == 3) { Boulet.velocity.X = -(float)Math.Sin(CanonP3.rotation); Boulet.velocity.Y = (float)Math.Cos(CanonP3.rotation); }
                            if(Boulet.joueur == 4) { Boulet.velocity.X = -(float)Math.Sin(CanonP4.rotation); Boulet.velocity.Y = (float)Math.Cos(CanonP4.rotation); }
                            // NBenemi and Effectmax count each launch. touche and scale are reset
                            // because the slot may still hold a previous ball's values.
                            NBenemi++;
                            Effectmax++;
                            Boulet.touche = false;
                            Boulet.scale = new Vector2(1f, 1f);
                            // The shot starts 50 pixels out from centre along its direction, not
                            // on centre itself.
                            Boulet.position = centre; Boulet.position += Boulet.velocity * 50;
                            // The "bombe" cue plays through the sound bank on every launch.
                            soundBank.PlayCue("bombe");
                            Boulet.alive = true;
                            // Only the served seat's flag is cleared, so another pending seat can
                            // take the next dead slot in this same loop.
                            if (Boulet.joueur == 1) newBouletP1 = false;
                            if (Boulet.joueur == 2) newBouletP2 = false;
                            if (Boulet.joueur == 3) newBouletP3 = false;
                            if (Boulet.joueur == 4) newBouletP4 = false;
                        }
                    }
                }
                }
            }
    }
}
