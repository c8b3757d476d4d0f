/*
 * Runs the per-frame updates for audio volume, two background particle systems, a looping
 * menu-button animation and player lives, all through fields shared across the partial Version_3
 * class. UpdateStarfont keeps a target star count (TotalStarFont) and a spawned count
 * (NbStarFont), and walks every star in multiStarfont with different rules in play and in menus.
 * Updatefont respawns each dead star of multifont in the same frame, so that pool stays full.
 * UpdateVie gives back lives over time and sets Perdu when a life counter or the cannon gauge runs
 * out, which in turn changes how UpdateStarfont and Updatefont behave.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
namespace Color_I{
	public	partial class Version_3 : Game
	{
		/// <summary>
		/// Solo volumes apply outside the options screen with exactly one player, or inside options
		/// when SonMulti is off; every other case uses the multiplayer pair.
		/// </summary>
		public void UpdateSound()
		{
			if ((!this.Option && this.totalPlayer == 1f) || (this.Option && !this.SonMulti))
			{
				this.musicCategory.SetVolume(this.musicVolume);
				this.EffectCategory.SetVolume(this.effectVolume);
				return;
			}
			this.musicCategory.SetVolume(this.musicVolumeMult);
			this.EffectCategory.SetVolume(this.effectVolumeMult);
		}

		/// <summary>
		/// Runs once per frame: an optional one-shot reset, then adjusting the target count, then a
		/// pass over every star.
		/// </summary>
		public void UpdateStarfont()
		{
			// starfontnum requests a one-shot reset. In play or after a loss, every star is
			// killed, the target becomes 20 (play) or 0 (lost) and the count restarts at zero; in
			// menus the stars are left alive and only the target drops to 1.
			if (this.starfontnum)
			{
				if (this.goPlay || this.Perdu)
				{
					foreach (GameObject StarBase in this.multiStarfont)
					{
						StarBase.alive = false;
					}
					if (!this.Perdu)
					{
						this.TotalStarFont = 20f;
					}
					else
					{
						this.TotalStarFont = 0f;
					}
					this.NbStarFont = 0f;
				}
				else
				{
					this.TotalStarFont = 1f;
					this.NbStarFont = 0f;
				}
				this.starfontnum = false;
			}
			// During play the target rises by one per frame up to 20 + floor(NBCouleur), and stops
			// growing once NbStarFont passes 995.
			if (this.goPlay || (this.Perdu && !this.SaveScore))
			{
				if (this.NbStarFont <= 995f)
				{
					if (!this.Perdu)
					{
						if (this.TotalStarFont < 20f + (float)Math.Floor(this.NBCouleur))
						{
							this.TotalStarFont += 1f;
						}
					}
					else if (this.Perdu && !this.SaveScore && this.tempsPerdu <= 0f && this.TotalStarFont < 20f + (float)Math.Floor(this.NBCouleur))
					{
						// The step shrinks as the target nears floor(NBCouleur): with NBCouleur
						// 100 and target 0 it is 1 + 100/200 = 1.5, and at target 100 it is
						// exactly 1.
						this.TotalStarFont += 1f + ((float)Math.Floor(this.NBCouleur) - this.TotalStarFont) / 200f;
					}
				}
			}
			else if (this.TotalStarFont < 600f)
			{
				// In menus the target starts from the reset value of 1 and climbs by 2 per frame,
				// so it stops at 601.
				this.TotalStarFont += 2f;
			}
			// Each star takes one of four paths: alive in play, dead in play (respawn), alive in a
			// menu, dead in a menu (respawn).
			foreach (GameObject StarBase in this.multiStarfont)
			{
				if (this.goPlay)
				{
					if (StarBase.alive)
					{
						// AlphaStar is shared by all stars but is stepped once per alive star, so
						// it moves faster the more stars are alive. A pause lowers it toward 0.3;
						// only stars that have already settled (enjeu false) raise it back, and an
						// overshoot snaps it to exactly 1.
						if (this.PauseActive)
						{
							if (this.AlphaStar > 0.3f)
							{
								this.AlphaStar -= 0.005f;
							}
						}
						else if (!StarBase.enjeu)
						{
							if (this.AlphaStar < 1f)
							{
								this.AlphaStar += 0.005f;
							}
							else if (this.AlphaStar != 1f)
							{
								this.AlphaStar = 1f;
							}
						}
						if (StarBase.Alpha > 0f)
						{
							StarBase.Alpha -= 1f;
						}
						// Settled stars inside the gap between the two bars are removed unless the
						// game is lost. NbStarFont is not lowered here, so in play it counts
						// spawns, not live stars.
						if (!StarBase.enjeu && !this.Perdu && StarBase.position.X > this.barreG.position.X && StarBase.position.X < this.barreD.position.X)
						{
							StarBase.alive = false;
						}
						// A star counts as arrived once it is within 2 pixels of (difX, difY) on
						// both axes; it then waits temps frames before picking a new nearby
						// target.
						if (StarBase.position.X >= StarBase.difX - 2f && StarBase.position.X <= StarBase.difX + 2f && StarBase.position.Y >= StarBase.difY - 2f && StarBase.position.Y <= StarBase.difY + 2f)
						{
							if (StarBase.temps <= 0f)
							{
								// The colour comes from the options colour on the options screen,
								// otherwise from a randomly drawn player 1 to 4 if that player is
								// active. If the drawn player is inactive, starfontRed/Green/Blue
								// keep the values left by the last star.
								if (this.NbPlayer >= 1f)
								{
									StarBase.player = 1 + this.random.Next(4);
									if (this.Option)
									{
										this.starfontRed = this.OptionRed;
										this.starfontGreen = this.OptionGreen;
										this.starfontBlue = this.OptionBlue;
									}
									else if (StarBase.player == 1f && this.activePlayer1)
									{
										this.starfontRed = this.P1OptionRed;
										this.starfontGreen = this.P1OptionGreen;
										this.starfontBlue = this.P1OptionBlue;
									}
									else if (StarBase.player == 2f && this.activePlayer2)
									{
										this.starfontRed = this.P2OptionRed;
										this.starfontGreen = this.P2OptionGreen;
										this.starfontBlue = this.P2OptionBlue;
									}
									else if (StarBase.player == 3f && this.activePlayer3)
									{
										this.starfontRed = this.P3OptionRed;
										this.starfontGreen = this.P3OptionGreen;
										this.starfontBlue = this.P3OptionBlue;
									}
									else if (StarBase.player == 4f && this.activePlayer4)
									{
										this.starfontRed = this.P4OptionRed;
										this.starfontGreen = this.P4OptionGreen;
										this.starfontBlue = this.P4OptionBlue;
									}
								}
								else
								{
									this.starfontRed = 255f;
									this.starfontGreen = 0f;
									this.starfontBlue = 240f;
								}
								// The new target is taken only for an active drawn player, or when
								// NbPlayer is 0. Otherwise the star redraws its player and tries
								// again on a later frame, which also holds on the options screen.
								if ((this.NbPlayer >= 1f && ((StarBase.player == 1f && this.activePlayer1) || (StarBase.player == 2f && this.activePlayer2) || (StarBase.player == 3f && this.activePlayer3) || (StarBase.player == 4f && this.activePlayer4))) || this.NbPlayer == 0f)
								{
									// Next(30) minus Next(30) gives a jitter of -29 to 29 around
									// the star's anchor point (viteX, viteY).
									StarBase.difX = StarBase.viteX + (this.random.Next(30) - this.random.Next(30));
									StarBase.difY = StarBase.viteY + (this.random.Next(30) - this.random.Next(30));
									StarBase.taille = 1 + this.random.Next(7);
									// Each channel gets -9 to 9 of jitter around the chosen base
									// colour.
									StarBase.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
									StarBase.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
									StarBase.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
									StarBase.enjeu = false;
									// Alpha is refreshed to 41..90 only outside the options,
									// how-to and credits screens, or when boujOption is set;
									// otherwise it keeps falling by 1 per frame.
									if ((!this.Option && !this.HowTo && !this.Credit) || this.boujOption)
									{
										StarBase.Alpha = 90 - this.random.Next(50);
									}
									// The wait before the next retarget is 0 to 39 frames.
									StarBase.temps = this.random.Next(40);
								}
								else
								{
									StarBase.player = 1 + this.random.Next(4);
								}
							}
							else
							{
								StarBase.temps -= 1f;
							}
						}
						else
						{
							// Easing: each frame the star moves 1/30 of the remaining distance, so
							// a target 300 px away is approached by 10 px, then 9.67 px, and so
							// on.
							StarBase.position.X = StarBase.position.X + (StarBase.difX - StarBase.position.X) / 30f;
							StarBase.position.Y = StarBase.position.Y + (StarBase.difY - StarBase.position.Y) / 30f;
						}
					}
					else if (this.NbStarFont < this.TotalStarFont)
					{
						// Unlike the alive path, this spawn path has no options-screen colour
						// branch.
						if (this.NbPlayer >= 1f)
						{
							StarBase.player = 1 + this.random.Next(4);
							if (StarBase.player == 1f && this.activePlayer1)
							{
								this.starfontRed = this.P1OptionRed;
								this.starfontGreen = this.P1OptionGreen;
								this.starfontBlue = this.P1OptionBlue;
							}
							else if (StarBase.player == 2f && this.activePlayer2)
							{
								this.starfontRed = this.P2OptionRed;
								this.starfontGreen = this.P2OptionGreen;
								this.starfontBlue = this.P2OptionBlue;
							}
							else if (StarBase.player == 3f && this.activePlayer3)
							{
								this.starfontRed = this.P3OptionRed;
								this.starfontGreen = this.P3OptionGreen;
								this.starfontBlue = this.P3OptionBlue;
							}
							else if (StarBase.player == 4f && this.activePlayer4)
							{
								this.starfontRed = this.P4OptionRed;
								this.starfontGreen = this.P4OptionGreen;
								this.starfontBlue = this.P4OptionBlue;
							}
						}
						else
						{
							this.starfontRed = 255f;
							this.starfontGreen = 0f;
							this.starfontBlue = 240f;
						}
						if ((this.NbPlayer >= 1f && ((StarBase.player == 1f && this.activePlayer1) || (StarBase.player == 2f && this.activePlayer2) || (StarBase.player == 3f && this.activePlayer3) || (StarBase.player == 4f && this.activePlayer4))) || this.NbPlayer == 0f)
						{
							// While playing, anchors alternate between the area left of barreG and
							// the area right of barreD. A tie goes right, so totalStarD leads
							// first and the next spawn goes left.
							if (!this.Perdu)
							{
								StarBase.type = this.random.Next(2);
								if (this.totalStarD > this.totalStarG)
								{
									StarBase.viteX = this.random.Next((int)this.barreG.position.X);
									this.totalStarG += 1f;
								}
								else
								{
									StarBase.viteX = this.barreD.position.X + this.random.Next(this.graphics.PreferredBackBufferWidth - (int)this.barreD.position.X);
									this.totalStarD += 1f;
								}
								// The spawn point is the player given by contactJoueur (1 to 4),
								// centre for 5, or the middle of the back buffer otherwise.
								if (this.contactJoueur == 1f)
								{
									StarBase.position.X = this.Joueur1.position.X;
									StarBase.position.Y = this.Joueur1.position.Y;
								}
								else if (this.contactJoueur == 2f)
								{
									StarBase.position.X = this.Joueur2.position.X;
									StarBase.position.Y = this.Joueur2.position.Y;
								}
								else if (this.contactJoueur == 3f)
								{
									StarBase.position.X = this.Joueur3.position.X;
									StarBase.position.Y = this.Joueur3.position.Y;
								}
								else if (this.contactJoueur == 4f)
								{
									StarBase.position.X = this.Joueur4.position.X;
									StarBase.position.Y = this.Joueur4.position.Y;
								}
								else if (this.contactJoueur == 5f)
								{
									StarBase.position = this.centre;
								}
								else
								{
									StarBase.position.X = this.graphics.PreferredBackBufferWidth / 2;
									StarBase.position.Y = this.graphics.PreferredBackBufferHeight / 2;
								}
							}
							else
							{
								// After a loss, stars burst from the screen centre toward any x
								// across the full width.
								StarBase.position.X = this.graphics.PreferredBackBufferWidth / 2;
								StarBase.position.Y = this.graphics.PreferredBackBufferHeight / 2;
								StarBase.viteX = this.random.Next(this.graphics.PreferredBackBufferWidth);
							}
							StarBase.viteY = this.random.Next(this.graphics.PreferredBackBufferHeight);
							StarBase.difX = StarBase.viteX + (this.random.Next(30) - this.random.Next(30));
							StarBase.difY = StarBase.viteY + (this.random.Next(30) - this.random.Next(30));
							// taille is 1..6 here, so the scale 0.9 - taille/10 ranges from 0.8
							// down to 0.3.
							StarBase.vitesse = 5 + this.random.Next(5);
							StarBase.taille = 1 + this.random.Next(6);
							StarBase.scale = new Vector2(0.9f - StarBase.taille / 10f);
							StarBase.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
							StarBase.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
							StarBase.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
							// On the paused options screen, except option pages 2, 3 and 4, new
							// stars start dim at 30; otherwise at 51..100.
							if (this.PauseActive && this.Option && this.changeOption != 2f && this.changeOption != 3f && this.changeOption != 4f)
							{
								StarBase.Alpha = 30f;
							}
							else
							{
								StarBase.Alpha = 100 - this.random.Next(50);
							}
							// enjeu marks a star still flying out from its spawn point. It
							// protects the star from the bar-gap removal and is cleared at its
							// first retarget.
							StarBase.enjeu = true;
							StarBase.alive = true;
							this.NbStarFont += 1f;
						}
						else
						{
							StarBase.player = 1 + this.random.Next(4);
						}
					}
				}
				else if (StarBase.alive)
				{
					// In menus the shared fade sinks toward 0.3 on the options (except pages 2 to
					// 4), how-to, credits, OptionJeu and Medaille screens, and recovers toward 1
					// elsewhere.
					if ((this.Option && this.changeOption != 2f && this.changeOption != 3f && this.changeOption != 4f) || this.HowTo || this.Credit || this.OptionJeu || this.Medaille)
					{
						if (this.AlphaStar > 0.3f)
						{
							this.AlphaStar -= 0.005f;
						}
					}
					else if (this.AlphaStar < 1f)
					{
						this.AlphaStar += 0.005f;
					}
					else if (this.AlphaStar != 1f)
					{
						this.AlphaStar = 1f;
					}
					if (StarBase.Alpha > 0f)
					{
						StarBase.Alpha -= 1f;
					}
					// Here the count falls when a star dies, so in menus NbStarFont tracks live
					// stars against TotalStarFont. With Alpha 41..90 and a loss of 1 per frame, a
					// menu star lives 41 to 90 frames.
					if (StarBase.Alpha <= 0f)
					{
						this.NbStarFont -= 1f;
						StarBase.alive = false;
					}
					else
					{
						// Menu stars ease faster than in play: 1/20 of the remaining distance per
						// frame.
						StarBase.position.X = StarBase.position.X + (StarBase.difX - StarBase.position.X) / 20f;
						StarBase.position.Y = StarBase.position.Y + (StarBase.difY - StarBase.position.Y) / 20f;
					}
				}
				else if (this.NbStarFont < this.TotalStarFont)
				{
					// This path checks the activePlayer flags instead of NbPlayer; with nobody
					// active it uses the fixed colour (255, 0, 240) and the spawn always succeeds.
					if (this.activePlayer1 || this.activePlayer2 || this.activePlayer3 || this.activePlayer4)
					{
						StarBase.player = 1 + this.random.Next(4);
						if (this.Option)
						{
							this.starfontRed = this.OptionRed;
							this.starfontGreen = this.OptionGreen;
							this.starfontBlue = this.OptionBlue;
						}
						else if (StarBase.player == 1f && this.activePlayer1)
						{
							this.starfontRed = this.P1OptionRed;
							this.starfontGreen = this.P1OptionGreen;
							this.starfontBlue = this.P1OptionBlue;
						}
						else if (StarBase.player == 2f && this.activePlayer2)
						{
							this.starfontRed = this.P2OptionRed;
							this.starfontGreen = this.P2OptionGreen;
							this.starfontBlue = this.P2OptionBlue;
						}
						else if (StarBase.player == 3f && this.activePlayer3)
						{
							this.starfontRed = this.P3OptionRed;
							this.starfontGreen = this.P3OptionGreen;
							this.starfontBlue = this.P3OptionBlue;
						}
						else if (StarBase.player == 4f && this.activePlayer4)
						{
							this.starfontRed = this.P4OptionRed;
							this.starfontGreen = this.P4OptionGreen;
							this.starfontBlue = this.P4OptionBlue;
						}
					}
					else
					{
						this.starfontRed = 255f;
						this.starfontGreen = 0f;
						this.starfontBlue = 240f;
					}
					if ((StarBase.player == 1f && this.activePlayer1) || (StarBase.player == 2f && this.activePlayer2) || (StarBase.player == 3f && this.activePlayer3) || (StarBase.player == 4f && this.activePlayer4) || (!this.activePlayer1 && !this.activePlayer2 && !this.activePlayer3 && !this.activePlayer4))
					{
						// Menu stars appear anywhere on screen and drift to a point within 34
						// pixels.
						StarBase.position.X = this.random.Next(this.graphics.PreferredBackBufferWidth);
						StarBase.position.Y = this.random.Next(this.graphics.PreferredBackBufferHeight);
						StarBase.difX = StarBase.position.X + (this.random.Next(35) - this.random.Next(35));
						StarBase.difY = StarBase.position.Y + (this.random.Next(35) - this.random.Next(35));
						StarBase.taille = 1 + this.random.Next(7);
						StarBase.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
						StarBase.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
						StarBase.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
						StarBase.Alpha = 90 - this.random.Next(50);
						// taille 1..7 gives scales 0.9 down to 0.3.
						StarBase.scale = new Vector2(1f - StarBase.taille / 10f);
						StarBase.visible = true;
						this.NbStarFont += 1f;
						StarBase.alive = true;
					}
					else
					{
						StarBase.player = 1 + this.random.Next(4);
					}
				}
			}
		}

		/// <summary>
		/// menuboujA counts down from 6 and the frame advances on the frame it reaches 0, so each
		/// of the four frames 0..3 shows for 7 updates and the loop repeats every 28.
		/// </summary>
		public void UpdateBoujMenu()
		{
			if (this.menuboujA <= 0f)
			{
				if (this.MenuBoutA.frameY >= 3)
				{
					this.MenuBoutA.frameY = 0;
				}
				else
				{
					this.MenuBoutA.frameY += 1;
				}
				this.menuboujA = 6f;
				return;
			}
			this.menuboujA -= 1f;
		}

		/// <summary>
		/// Dead stars are respawned within the same pass, so every member of multifont is alive
		/// after each call.
		/// </summary>
		public void Updatefont()
		{
			foreach (GameObject BgStar in this.multifont)
			{
				if (BgStar.alive)
				{
					if (BgStar.Alpha < BgStar.vie)
					{
						// Fades in by about 0.001 per frame until it reaches the star's vie
						// ceiling.
						BgStar.Alpha += 0.0009999999f;
					}
					BgStar.position.X = BgStar.position.X + BgStar.viteX;
					BgStar.position.Y = BgStar.position.Y + BgStar.viteY;
					BgStar.scale.X = BgStar.scale.X - 0.01f;
					BgStar.scale.Y = BgStar.scale.X;
					// A star dies on touching any screen edge or once its shrinking scale reaches
					// 0.
					if (BgStar.position.X >= this.graphics.PreferredBackBufferWidth || BgStar.position.X <= 0f || BgStar.position.Y >= this.graphics.PreferredBackBufferHeight || BgStar.position.Y <= 0f || BgStar.scale.X <= 0f)
					{
						BgStar.alive = false;
					}
				}
				if (!BgStar.alive)
				{
					// During active, unpaused, unlost play, except when changeStyle is 1, the
					// emitter sits 290 pixels below centre.
					if (this.goPlay && !this.PauseActive && !this.Perdu && this.changeStyle != 1f)
					{
						BgStar.position = new Vector2(this.centre.X, this.centre.Y + 290f);
					}
					else
					{
						BgStar.position = new Vector2(this.centre.X, this.centre.Y);
					}
					BgStar.difX = this.random.Next(7);
					BgStar.difY = this.random.Next(7);
					BgStar.viteX = (this.random.Next(30) - this.random.Next(30)) / BgStar.difX;
					BgStar.viteY = (this.random.Next(30) - this.random.Next(30)) / BgStar.difY;
					// random.Next(10) / 10 is integer division and is always 0, so every star
					// restarts at scale 1 and, shrinking by 0.01 per frame, lasts at most about
					// 100 frames.
					BgStar.scale.X = 1 + this.random.Next(10) / 10;
					BgStar.scale.Y = BgStar.scale.X;
					BgStar.Alpha = 0f;
					// The same integer division makes vie always 0.03, so the fade-in takes about
					// 30 frames.
					BgStar.vie = 0.03f + this.random.Next(10) / 100;
					BgStar.alive = true;
				}
			}
		}

		/// <summary>
		/// Does nothing once Perdu is set.
		/// </summary>
		public void UpdateVie()
		{
			if (!this.Perdu)
			{
				if (this.changeMode == 1f)
				{
					if (this.changeStyle != 1f)
					{
						// In the normal style, once Revie reaches 15 and anyone has fewer than 10
						// lives, each player below 10 gains one life and the timer restarts.
						if ((this.nbVieP1 < 10f || this.nbVieP2 < 10f || this.nbVieP3 < 10f || this.nbVieP4 < 10f) && this.Revie >= 15f)
						{
							this.soundBank.PlayCue("viesup");
							if (this.nbVieP1 < 10f) this.nbVieP1 += 1f;
							if (this.nbVieP2 < 10f) this.nbVieP2 += 1f;
							if (this.nbVieP3 < 10f) this.nbVieP3 += 1f;
							if (this.nbVieP4 < 10f) this.nbVieP4 += 1f;
							this.Revie = 0f;
						}
					}
					else if (this.CanonVie.frameY > 0 && this.Revie >= (float)Math.Floor((double)(15f * (0.5f + this.NbPlayer / 2f))))
					{
						this.soundBank.PlayCue("viesup");
						this.CanonVie.frameY -= 1;
						this.Revie = 0f;
					}
				}
				// Each player sprite shows frame lives minus 1, so 10 lives shows frame 9.
				if (this.Joueur1.frameY != (int)this.nbVieP1 - 1)
				{
					this.Joueur1.frameY = (int)this.nbVieP1 - 1;
				}
				if (this.Joueur2.frameY != (int)this.nbVieP2 - 1)
				{
					this.Joueur2.frameY = (int)this.nbVieP2 - 1;
				}
				if (this.Joueur3.frameY != (int)this.nbVieP3 - 1)
				{
					this.Joueur3.frameY = (int)this.nbVieP3 - 1;
				}
				if (this.Joueur4.frameY != (int)this.nbVieP4 - 1)
				{
					this.Joueur4.frameY = (int)this.nbVieP4 - 1;
				}
				// Each player is checked on its own, so several players at zero in the same frame
				// each play the "perdu" cue.
				if (this.changeStyle != 1f)
				{
					if (this.nbVieP1 <= 0f)
					{
						this.soundBank.PlayCue("perdu");
						this.MenuFont.visible = false;
						this.MenuFont.Alpha = 0f;
						this.Perdu = true;
						this.imagefont = true;
					}
					if (this.nbVieP2 <= 0f)
					{
						this.soundBank.PlayCue("perdu");
						this.MenuFont.visible = false;
						this.MenuFont.Alpha = 0f;
						this.Perdu = true;
						this.imagefont = true;
					}
					if (this.nbVieP3 <= 0f)
					{
						this.soundBank.PlayCue("perdu");
						this.MenuFont.visible = false;
						this.MenuFont.Alpha = 0f;
						this.Perdu = true;
						this.imagefont = true;
					}
					if (this.nbVieP4 <= 0f)
					{
						this.soundBank.PlayCue("perdu");
						this.MenuFont.visible = false;
						this.MenuFont.Alpha = 0f;
						this.Perdu = true;
						this.imagefont = true;
						return;
					}
				}
				else if (this.CanonVie.frameY >= 10)
				{
					this.soundBank.PlayCue("perdu");
					this.MenuFont.visible = false;
					this.MenuFont.Alpha = 0f;
					this.Perdu = true;
					this.imagefont = true;
				}
			}
		}
	}
}
