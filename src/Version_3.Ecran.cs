using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
namespace Color_I{
	public	partial class Version_3 : Game
	{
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

		public void UpdateStarfont()
		{
			if (this.starfontnum)
			{
				if (this.goPlay || this.Perdu)
				{
					foreach (GameObject gameObject in this.multiStarfont)
					{
						gameObject.alive = false;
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
						this.TotalStarFont += 1f + ((float)Math.Floor(this.NBCouleur) - this.TotalStarFont) / 200f;
					}
				}
			}
			else if (this.TotalStarFont < 600f)
			{
				this.TotalStarFont += 2f;
			}
			foreach (GameObject gameObject2 in this.multiStarfont)
			{
				if (this.goPlay)
				{
					if (gameObject2.alive)
					{
						if (this.PauseActive)
						{
							if (this.AlphaStar > 0.3f)
							{
								this.AlphaStar -= 0.005f;
							}
						}
						else if (!gameObject2.enjeu)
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
						if (gameObject2.Alpha > 0f)
						{
							gameObject2.Alpha -= 1f;
						}
						if (!gameObject2.enjeu && !this.Perdu && gameObject2.position.X > this.barreG.position.X && gameObject2.position.X < this.barreD.position.X)
						{
							gameObject2.alive = false;
						}
						if (gameObject2.position.X >= gameObject2.difX - 2f && gameObject2.position.X <= gameObject2.difX + 2f && gameObject2.position.Y >= gameObject2.difY - 2f && gameObject2.position.Y <= gameObject2.difY + 2f)
						{
							if (gameObject2.temps <= 0f)
							{
								if (this.NbPlayer >= 1f)
								{
									gameObject2.player = 1 + this.random.Next(4);
									if (this.Option)
									{
										this.starfontRed = this.OptionRed;
										this.starfontGreen = this.OptionGreen;
										this.starfontBlue = this.OptionBlue;
									}
									else if (gameObject2.player == 1f && this.activePlayer1)
									{
										this.starfontRed = this.P1OptionRed;
										this.starfontGreen = this.P1OptionGreen;
										this.starfontBlue = this.P1OptionBlue;
									}
									else if (gameObject2.player == 2f && this.activePlayer2)
									{
										this.starfontRed = this.P2OptionRed;
										this.starfontGreen = this.P2OptionGreen;
										this.starfontBlue = this.P2OptionBlue;
									}
									else if (gameObject2.player == 3f && this.activePlayer3)
									{
										this.starfontRed = this.P3OptionRed;
										this.starfontGreen = this.P3OptionGreen;
										this.starfontBlue = this.P3OptionBlue;
									}
									else if (gameObject2.player == 4f && this.activePlayer4)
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
								if ((this.NbPlayer >= 1f && ((gameObject2.player == 1f && this.activePlayer1) || (gameObject2.player == 2f && this.activePlayer2) || (gameObject2.player == 3f && this.activePlayer3) || (gameObject2.player == 4f && this.activePlayer4))) || this.NbPlayer == 0f)
								{
									gameObject2.difX = gameObject2.viteX + (this.random.Next(30) - this.random.Next(30));
									gameObject2.difY = gameObject2.viteY + (this.random.Next(30) - this.random.Next(30));
									gameObject2.taille = 1 + this.random.Next(7);
									gameObject2.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
									gameObject2.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
									gameObject2.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
									gameObject2.enjeu = false;
									if ((!this.Option && !this.HowTo && !this.Credit) || this.boujOption)
									{
										gameObject2.Alpha = 90 - this.random.Next(50);
									}
									gameObject2.temps = this.random.Next(40);
								}
								else
								{
									gameObject2.player = 1 + this.random.Next(4);
								}
							}
							else
							{
								gameObject2.temps -= 1f;
							}
						}
						else
						{
							gameObject2.position.X = gameObject2.position.X + (gameObject2.difX - gameObject2.position.X) / 30f;
							gameObject2.position.Y = gameObject2.position.Y + (gameObject2.difY - gameObject2.position.Y) / 30f;
						}
					}
					else if (this.NbStarFont < this.TotalStarFont)
					{
						if (this.NbPlayer >= 1f)
						{
							gameObject2.player = 1 + this.random.Next(4);
							if (gameObject2.player == 1f && this.activePlayer1)
							{
								this.starfontRed = this.P1OptionRed;
								this.starfontGreen = this.P1OptionGreen;
								this.starfontBlue = this.P1OptionBlue;
							}
							else if (gameObject2.player == 2f && this.activePlayer2)
							{
								this.starfontRed = this.P2OptionRed;
								this.starfontGreen = this.P2OptionGreen;
								this.starfontBlue = this.P2OptionBlue;
							}
							else if (gameObject2.player == 3f && this.activePlayer3)
							{
								this.starfontRed = this.P3OptionRed;
								this.starfontGreen = this.P3OptionGreen;
								this.starfontBlue = this.P3OptionBlue;
							}
							else if (gameObject2.player == 4f && this.activePlayer4)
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
						if ((this.NbPlayer >= 1f && ((gameObject2.player == 1f && this.activePlayer1) || (gameObject2.player == 2f && this.activePlayer2) || (gameObject2.player == 3f && this.activePlayer3) || (gameObject2.player == 4f && this.activePlayer4))) || this.NbPlayer == 0f)
						{
							if (!this.Perdu)
							{
								gameObject2.type = this.random.Next(2);
								if (this.totalStarD > this.totalStarG)
								{
									gameObject2.viteX = this.random.Next((int)this.barreG.position.X);
									this.totalStarG += 1f;
								}
								else
								{
									gameObject2.viteX = this.barreD.position.X + this.random.Next(this.graphics.PreferredBackBufferWidth - (int)this.barreD.position.X);
									this.totalStarD += 1f;
								}
								if (this.contactJoueur == 1f)
								{
									gameObject2.position.X = this.Joueur1.position.X;
									gameObject2.position.Y = this.Joueur1.position.Y;
								}
								else if (this.contactJoueur == 2f)
								{
									gameObject2.position.X = this.Joueur2.position.X;
									gameObject2.position.Y = this.Joueur2.position.Y;
								}
								else if (this.contactJoueur == 3f)
								{
									gameObject2.position.X = this.Joueur3.position.X;
									gameObject2.position.Y = this.Joueur3.position.Y;
								}
								else if (this.contactJoueur == 4f)
								{
									gameObject2.position.X = this.Joueur4.position.X;
									gameObject2.position.Y = this.Joueur4.position.Y;
								}
								else if (this.contactJoueur == 5f)
								{
									gameObject2.position = this.centre;
								}
								else
								{
									gameObject2.position.X = this.graphics.PreferredBackBufferWidth / 2;
									gameObject2.position.Y = this.graphics.PreferredBackBufferHeight / 2;
								}
							}
							else
							{
								gameObject2.position.X = this.graphics.PreferredBackBufferWidth / 2;
								gameObject2.position.Y = this.graphics.PreferredBackBufferHeight / 2;
								gameObject2.viteX = this.random.Next(this.graphics.PreferredBackBufferWidth);
							}
							gameObject2.viteY = this.random.Next(this.graphics.PreferredBackBufferHeight);
							gameObject2.difX = gameObject2.viteX + (this.random.Next(30) - this.random.Next(30));
							gameObject2.difY = gameObject2.viteY + (this.random.Next(30) - this.random.Next(30));
							gameObject2.vitesse = 5 + this.random.Next(5);
							gameObject2.taille = 1 + this.random.Next(6);
							gameObject2.scale = new Vector2(0.9f - gameObject2.taille / 10f);
							gameObject2.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
							gameObject2.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
							gameObject2.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
							if (this.PauseActive && this.Option && this.changeOption != 2f && this.changeOption != 3f && this.changeOption != 4f)
							{
								gameObject2.Alpha = 30f;
							}
							else
							{
								gameObject2.Alpha = 100 - this.random.Next(50);
							}
							gameObject2.enjeu = true;
							gameObject2.alive = true;
							this.NbStarFont += 1f;
						}
						else
						{
							gameObject2.player = 1 + this.random.Next(4);
						}
					}
				}
				else if (gameObject2.alive)
				{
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
					if (gameObject2.Alpha > 0f)
					{
						gameObject2.Alpha -= 1f;
					}
					if (gameObject2.Alpha <= 0f)
					{
						this.NbStarFont -= 1f;
						gameObject2.alive = false;
					}
					else
					{
						gameObject2.position.X = gameObject2.position.X + (gameObject2.difX - gameObject2.position.X) / 20f;
						gameObject2.position.Y = gameObject2.position.Y + (gameObject2.difY - gameObject2.position.Y) / 20f;
					}
				}
				else if (this.NbStarFont < this.TotalStarFont)
				{
					if (this.activePlayer1 || this.activePlayer2 || this.activePlayer3 || this.activePlayer4)
					{
						gameObject2.player = 1 + this.random.Next(4);
						if (this.Option)
						{
							this.starfontRed = this.OptionRed;
							this.starfontGreen = this.OptionGreen;
							this.starfontBlue = this.OptionBlue;
						}
						else if (gameObject2.player == 1f && this.activePlayer1)
						{
							this.starfontRed = this.P1OptionRed;
							this.starfontGreen = this.P1OptionGreen;
							this.starfontBlue = this.P1OptionBlue;
						}
						else if (gameObject2.player == 2f && this.activePlayer2)
						{
							this.starfontRed = this.P2OptionRed;
							this.starfontGreen = this.P2OptionGreen;
							this.starfontBlue = this.P2OptionBlue;
						}
						else if (gameObject2.player == 3f && this.activePlayer3)
						{
							this.starfontRed = this.P3OptionRed;
							this.starfontGreen = this.P3OptionGreen;
							this.starfontBlue = this.P3OptionBlue;
						}
						else if (gameObject2.player == 4f && this.activePlayer4)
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
					if ((gameObject2.player == 1f && this.activePlayer1) || (gameObject2.player == 2f && this.activePlayer2) || (gameObject2.player == 3f && this.activePlayer3) || (gameObject2.player == 4f && this.activePlayer4) || (!this.activePlayer1 && !this.activePlayer2 && !this.activePlayer3 && !this.activePlayer4))
					{
						gameObject2.position.X = this.random.Next(this.graphics.PreferredBackBufferWidth);
						gameObject2.position.Y = this.random.Next(this.graphics.PreferredBackBufferHeight);
						gameObject2.difX = gameObject2.position.X + (this.random.Next(35) - this.random.Next(35));
						gameObject2.difY = gameObject2.position.Y + (this.random.Next(35) - this.random.Next(35));
						gameObject2.taille = 1 + this.random.Next(7);
						gameObject2.Red = this.starfontRed + (this.random.Next(10) - this.random.Next(10));
						gameObject2.Green = this.starfontGreen + (this.random.Next(10) - this.random.Next(10));
						gameObject2.Blue = this.starfontBlue + (this.random.Next(10) - this.random.Next(10));
						gameObject2.Alpha = 90 - this.random.Next(50);
						gameObject2.scale = new Vector2(1f - gameObject2.taille / 10f);
						gameObject2.visible = true;
						this.NbStarFont += 1f;
						gameObject2.alive = true;
					}
					else
					{
						gameObject2.player = 1 + this.random.Next(4);
					}
				}
			}
		}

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

		public void Updatefont()
		{
			foreach (GameObject gameObject in this.multifont)
			{
				if (gameObject.alive)
				{
					if (gameObject.Alpha < gameObject.vie)
					{
						gameObject.Alpha += 0.0009999999f;
					}
					gameObject.position.X = gameObject.position.X + gameObject.viteX;
					gameObject.position.Y = gameObject.position.Y + gameObject.viteY;
					gameObject.scale.X = gameObject.scale.X - 0.01f;
					gameObject.scale.Y = gameObject.scale.X;
					if (gameObject.position.X >= this.graphics.PreferredBackBufferWidth || gameObject.position.X <= 0f || gameObject.position.Y >= this.graphics.PreferredBackBufferHeight || gameObject.position.Y <= 0f || gameObject.scale.X <= 0f)
					{
						gameObject.alive = false;
					}
				}
				if (!gameObject.alive)
				{
					if (this.goPlay && !this.PauseActive && !this.Perdu && this.changeStyle != 1f)
					{
						gameObject.position = new Vector2(this.centre.X, this.centre.Y + 290f);
					}
					else
					{
						gameObject.position = new Vector2(this.centre.X, this.centre.Y);
					}
					gameObject.difX = this.random.Next(7);
					gameObject.difY = this.random.Next(7);
					gameObject.viteX = (this.random.Next(30) - this.random.Next(30)) / gameObject.difX;
					gameObject.viteY = (this.random.Next(30) - this.random.Next(30)) / gameObject.difY;
					gameObject.scale.X = 1 + this.random.Next(10) / 10;
					gameObject.scale.Y = gameObject.scale.X;
					gameObject.Alpha = 0f;
					gameObject.vie = 0.03f + this.random.Next(10) / 100;
					gameObject.alive = true;
				}
			}
		}

		public void UpdateVie()
		{
			if (!this.Perdu)
			{
				if (this.changeMode == 1f)
				{
					if (this.changeStyle != 1f)
					{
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
