using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Color_I
{
    public partial class Version_3 : Game
    {





































































        private bool stopWaves = false;

        private bool newCrea = false;

        private bool okScale = false;


        private bool okPause = false;




        private bool goExplo = false;



















        public void UpdateEnemiSCanon()
        {
            if (this.upWaves && this.Waves >= this.NbWaves)
            {
                if (this.TimeWaves <= 0f)
                {
                    this.stopWaves = false;
                    if (this.NbWaves <= 50f)
                    {
                        this.NbWaves += 2f;
                    }
                    this.TimeWaves2 += 5f;
                    this.TimeWaves = this.TimeWaves2;
                    this.upWaves = false;
                }
                else
                {
                    if (!this.stopWaves)
                    {
                        this.stopWaves = true;
                    }
                    this.TimeWaves -= 0.1f / this.okRalenti / this.SlowPause;
                }
            }
            else if (!this.upWaves && this.Waves <= this.NbWaves / 4f)
            {
                this.upWaves = true;
            }
            if (!this.stopWaves)
            {
                if (this.upWaves)
                {
                    this.Waves += 0.05f / this.okRalenti / this.SlowPause;
                }
                else
                {
                    this.Waves -= 0.05f / this.okRalenti / this.SlowPause;
                }
            }
            if (this.timeSurvie <= 0f)
            {
                if (!this.newCrea)
                {
                    this.newCrea = true;
                }
            }
            else
            {
                this.timeSurvie -= 1f / this.okRalenti / this.SlowPause;
            }
            foreach (GameObject gameObject in this.multienemi)
            {
                if (!this.okPause && this.chronoLevel <= 0f && this.newCrea && !gameObject.alive)
                {
                    gameObject.color = this.random.Next(4);
                    if (gameObject.color == 0f)
                    {
                        gameObject.points = 1f;
                        gameObject.mult = 0.5f;
                        gameObject.couleur = new Color(0, 230, 20);
                    }
                    else if (gameObject.color == 1f)
                    {
                        gameObject.points = 2f;
                        gameObject.mult = 1f;
                        gameObject.couleur = new Color(255, 0, 0);
                    }
                    else if (gameObject.color == 2f)
                    {
                        gameObject.points = 3f;
                        gameObject.mult = 1.5f;
                        gameObject.couleur = new Color(0, 170, 255);
                    }
                    else if (gameObject.color == 3f)
                    {
                        gameObject.points = 4f;
                        gameObject.mult = 2f;
                        gameObject.couleur = new Color(255, 220, 0);
                    }
                    gameObject.canon = this.random.Next(4);
                    if (gameObject.canon == 0f)
                    {
                        gameObject.position.X = this.barreG.position.X + 17.5f + this.random.Next((int)(this.EnemiD - 35f));
                        gameObject.position.Y = 17.5f;
                    }
                    else if (gameObject.canon == 1f)
                    {
                        gameObject.position.X = this.barreD.position.X - 17.5f;
                        gameObject.position.Y = 17.5f + this.random.Next(this.graphics.PreferredBackBufferHeight - 35);
                    }
                    else if (gameObject.canon == 2f)
                    {
                        gameObject.position.X = this.barreG.position.X + 17.5f + this.random.Next((int)(this.EnemiD - 35f));
                        gameObject.position.Y = this.graphics.PreferredBackBufferHeight - 17.5f;
                    }
                    else if (gameObject.canon == 3f)
                    {
                        gameObject.position.X = this.barreG.position.X + 17.5f;
                        gameObject.position.Y = 17.5f + this.random.Next(this.graphics.PreferredBackBufferHeight - 35);
                    }
                    gameObject.decal = 0.5f + gameObject.color / 8f;
                    gameObject.velocity.X = this.CanonSocle.position.X - gameObject.position.X;
                    gameObject.velocity.Y = this.CanonSocle.position.Y - gameObject.position.Y;
                    gameObject.vitesse = 0f;
                    gameObject.vie = 0f;
                    gameObject.Alpha = 1f;
                    gameObject.scale = new Vector2(1f, 1f);
                    gameObject.taille = 1f;
                    gameObject.frameX = (int)gameObject.color;
                    gameObject.calcule = true;
                    gameObject.type = -1f;
                    gameObject.boujaleat = this.random.Next(2);
                    gameObject.difX = gameObject.velocity.X;
                    gameObject.difY = gameObject.velocity.Y;
                    gameObject.number = this.NBenemi;
                    gameObject.vortex = false;
                    gameObject.malus = false;
                    gameObject.bombe = false;
                    gameObject.viteX = 1f;
                    gameObject.stopX = false;
                    gameObject.centreX = false;
                    gameObject.death = 1f;
                    gameObject.scaleChange = false;
                    gameObject.scaleM = 1f;
                    gameObject.effect = 1f;
                    gameObject.touche = false;
                    gameObject.miss = false;
                    gameObject.visible = true;
                    gameObject.enjeu = false;
                    gameObject.explo = false;
                    if (gameObject.color == 0f)
                    {
                        this.soundBank.PlayCue("crea_2");
                    }
                    else if (gameObject.color == 1f)
                    {
                        this.soundBank.PlayCue("crea_3");
                    }
                    else if (gameObject.color == 2f)
                    {
                        this.soundBank.PlayCue("crea_1");
                    }
                    else if (gameObject.color == 3f)
                    {
                        this.soundBank.PlayCue("crea_4");
                    }
                    gameObject.alive = true;
                    this.timeSurvie = 70f - this.Waves;
                    this.newCrea = false;
                }
                if (gameObject.alive)
                {
                    if (!gameObject.touche)
                    {
                        if (this.okTire)
                        {
                            foreach (GameObject gameObject2 in this.multiTire)
                            {
                                if (gameObject2.alive && gameObject.position.X + 15f * gameObject.scale.X >= gameObject2.position.X && gameObject.position.X - 15f * gameObject.scale.X <= gameObject2.position.X + 8f && gameObject.position.Y + 15f * gameObject.scale.Y >= gameObject2.position.Y && gameObject.position.Y - 15f * gameObject.scale.Y <= gameObject2.position.Y + 14f)
                                {
                                    if (gameObject2.joueur == 1f)
                                    {
                                        this.P1SaveValide += 1f;
                                        this.P1SaveTouch += 1f;
                                        this.maxP1SaveSuite += 1f;
                                        this.P1SavePlay += 1f;
                                        if (this.P1SaveSuite < this.maxP1SaveSuite)
                                        {
                                            this.P1SaveSuite = this.maxP1SaveSuite;
                                        }
                                        this.contactJoueur = 1f;
                                    }
                                    else if (gameObject2.joueur == 2f)
                                    {
                                        this.P2SaveValide += 1f;
                                        this.P2SaveTouch += 1f;
                                        this.maxP2SaveSuite += 1f;
                                        this.P2SavePlay += 1f;
                                        if (this.P2SaveSuite < this.maxP2SaveSuite)
                                        {
                                            this.P2SaveSuite = this.maxP2SaveSuite;
                                        }
                                        this.contactJoueur = 2f;
                                    }
                                    else if (gameObject2.joueur == 3f)
                                    {
                                        this.P3SaveValide += 1f;
                                        this.P3SaveTouch += 1f;
                                        this.maxP3SaveSuite += 1f;
                                        this.P3SavePlay += 1f;
                                        if (this.P3SaveSuite < this.maxP3SaveSuite)
                                        {
                                            this.P3SaveSuite = this.maxP3SaveSuite;
                                        }
                                        this.contactJoueur = 3f;
                                    }
                                    else if (gameObject2.joueur == 4f)
                                    {
                                        this.P4SaveValide += 1f;
                                        this.P4SaveTouch += 1f;
                                        this.maxP4SaveSuite += 1f;
                                        this.P4SavePlay += 1f;
                                        if (this.P4SaveSuite < this.maxP4SaveSuite)
                                        {
                                            this.P4SaveSuite = this.maxP4SaveSuite;
                                        }
                                        this.contactJoueur = 4f;
                                    }
                                    this.NBCouleur += gameObject.mult;
                                    gameObject2.alive = false;
                                    gameObject.explo = true;
                                    gameObject.touche = true;
                                    gameObject.contact = true;
                                }
                            }
                        }
                        else if (this.okBombe)
                        {
                            this.P1SaveValide += 1f;
                            this.P1SaveTouch += 1f;
                            this.maxP1SaveSuite += 1f;
                            this.P1SavePlay += 1f;
                            if (this.P1SaveSuite < this.maxP1SaveSuite)
                            {
                                this.P1SaveSuite = this.maxP1SaveSuite;
                            }
                            this.P2SaveValide += 1f;
                            this.P2SaveTouch += 1f;
                            this.maxP2SaveSuite += 1f;
                            this.P2SavePlay += 1f;
                            if (this.P2SaveSuite < this.maxP2SaveSuite)
                            {
                                this.P2SaveSuite = this.maxP2SaveSuite;
                            }
                            this.P3SaveValide += 1f;
                            this.P3SaveTouch += 1f;
                            this.maxP3SaveSuite += 1f;
                            this.P3SavePlay += 1f;
                            if (this.P3SaveSuite < this.maxP3SaveSuite)
                            {
                                this.P3SaveSuite = this.maxP3SaveSuite;
                            }
                            this.P4SaveValide += 1f;
                            this.P4SaveTouch += 1f;
                            this.maxP4SaveSuite += 1f;
                            this.P4SavePlay += 1f;
                            if (this.P4SaveSuite < this.maxP4SaveSuite)
                            {
                                this.P4SaveSuite = this.maxP4SaveSuite;
                            }
                            this.NBCouleur += gameObject.mult;
                            this.contactJoueur = 5f;
                            gameObject.explo = true;
                            gameObject.contact = true;
                            gameObject.bombe = true;
                            gameObject.touche = true;
                        }
                        else if (this.Vortex.alive && this.Vortex.color == gameObject.color)
                        {
                            if (gameObject.position.X >= this.centre.X - 30f && gameObject.position.X <= this.centre.X + 30f && gameObject.position.Y >= this.centre.Y - 30f && gameObject.position.Y <= this.centre.Y + 30f)
                            {
                                this.P1SaveValide += 1f;
                                this.P1SaveTouch += 1f;
                                this.maxP1SaveSuite += 1f;
                                this.P1SavePlay += 1f;
                                if (this.P1SaveSuite < this.maxP1SaveSuite)
                                {
                                    this.P1SaveSuite = this.maxP1SaveSuite;
                                }
                                this.P2SaveValide += 1f;
                                this.P2SaveTouch += 1f;
                                this.maxP2SaveSuite += 1f;
                                this.P2SavePlay += 1f;
                                if (this.P2SaveSuite < this.maxP2SaveSuite)
                                {
                                    this.P2SaveSuite = this.maxP2SaveSuite;
                                }
                                this.P3SaveValide += 1f;
                                this.P3SaveTouch += 1f;
                                this.maxP3SaveSuite += 1f;
                                this.P3SavePlay += 1f;
                                if (this.P3SaveSuite < this.maxP3SaveSuite)
                                {
                                    this.P3SaveSuite = this.maxP3SaveSuite;
                                }
                                this.P4SaveValide += 1f;
                                this.P4SaveTouch += 1f;
                                this.maxP4SaveSuite += 1f;
                                this.P4SavePlay += 1f;
                                if (this.P4SaveSuite < this.maxP4SaveSuite)
                                {
                                    this.P4SaveSuite = this.maxP4SaveSuite;
                                }
                                this.NBCouleur += gameObject.mult;
                                this.contactJoueur = 5f;
                                gameObject.contact = true;
                                gameObject.explo = false;
                                gameObject.touche = true;
                            }
                            gameObject.vortex = true;
                        }
                        else if (!gameObject.vortex && gameObject.position.X + 15f * gameObject.scale.X >= this.CanonSocle.position.X - this.CanonSocle.sprite.Width / 2 * 0.6f && gameObject.position.X - 15f * gameObject.scale.X <= this.CanonSocle.position.X + this.CanonSocle.sprite.Width / 2 * 0.6f && gameObject.position.Y + 15f * gameObject.scale.Y >= this.CanonSocle.position.Y - this.CanonSocle.sprite.Height / 2 * 0.6f && gameObject.position.Y - 15f * gameObject.scale.Y <= this.CanonSocle.position.Y + this.CanonSocle.sprite.Height / 2 * 0.6f)
                        {
                            if (!this.okArmure)
                            {
                                this.VibreLeft1 = 30f;
                                this.VibreLeft2 = 30f;
                                this.VibreLeft3 = 30f;
                                this.VibreLeft4 = 30f;
                                GameObject canonVie = this.CanonVie;
                                canonVie.frameY = canonVie.frameY + (int)gameObject.death;
                            }
                            gameObject.contact = false;
                            gameObject.explo = true;
                            gameObject.touche = true;
                        }
                        foreach (GameObject gameObject3 in this.multiBoulet)
                        {
                            if (gameObject3.alive && !gameObject.vortex && gameObject.position.X + 15f * gameObject.scale.X >= gameObject3.position.X - 7.5f && gameObject.position.X - 15f * gameObject.scale.X <= gameObject3.position.X + 7.5f && gameObject.position.Y + 15f * gameObject.scale.Y >= gameObject3.position.Y - 7.5f && gameObject.position.Y - 15f * gameObject.scale.Y <= gameObject3.position.Y + 7.5f)
                            {
                                if (gameObject.color == gameObject3.color || gameObject3.color == 4f)
                                {
                                    if (gameObject3.joueur == 1f)
                                    {
                                        this.P1SaveValide += 1f;
                                        this.P1SaveTouch += 1f;
                                        this.maxP1SaveSuite += 1f;
                                        if (this.P1SaveSuite < this.maxP1SaveSuite)
                                        {
                                            this.P1SaveSuite = this.maxP1SaveSuite;
                                        }
                                    }
                                    else if (gameObject3.joueur == 2f)
                                    {
                                        this.P2SaveValide += 1f;
                                        this.P2SaveTouch += 1f;
                                        this.maxP2SaveSuite += 1f;
                                        if (this.P2SaveSuite < this.maxP2SaveSuite)
                                        {
                                            this.P2SaveSuite = this.maxP2SaveSuite;
                                        }
                                    }
                                    else if (gameObject3.joueur == 3f)
                                    {
                                        this.P3SaveValide += 1f;
                                        this.P3SaveTouch += 1f;
                                        this.maxP3SaveSuite += 1f;
                                        if (this.P3SaveSuite < this.maxP3SaveSuite)
                                        {
                                            this.P3SaveSuite = this.maxP3SaveSuite;
                                        }
                                    }
                                    else if (gameObject3.joueur == 4f)
                                    {
                                        this.P4SaveValide += 1f;
                                        this.P4SaveTouch += 1f;
                                        this.maxP4SaveSuite += 1f;
                                        if (this.P4SaveSuite < this.maxP4SaveSuite)
                                        {
                                            this.P4SaveSuite = this.maxP4SaveSuite;
                                        }
                                    }
                                    this.NBCouleur += gameObject.mult;
                                    gameObject.contact = true;
                                    gameObject.touche = true;
                                }
                                else
                                {
                                    if (gameObject3.joueur == 1f)
                                    {
                                        this.P1SaveTouch += 1f;
                                        this.P1SaveErreur += 1f;
                                        this.maxP1SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft1 = 15f;
                                        }
                                    }
                                    else if (gameObject3.joueur == 2f)
                                    {
                                        this.P2SaveTouch += 1f;
                                        this.P2SaveErreur += 1f;
                                        this.maxP2SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft2 = 15f;
                                        }
                                    }
                                    else if (gameObject3.joueur == 3f)
                                    {
                                        this.P3SaveTouch += 1f;
                                        this.P3SaveErreur += 1f;
                                        this.maxP3SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft3 = 15f;
                                        }
                                    }
                                    else if (gameObject3.joueur == 4f)
                                    {
                                        this.P4SaveTouch += 1f;
                                        this.P4SaveErreur += 1f;
                                        this.maxP4SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft4 = 15f;
                                        }
                                    }
                                    if (!this.okArmure)
                                    {
                                        if (gameObject.color == 0f)
                                        {
                                            gameObject.vitesse -= 100f;
                                        }
                                        else if (gameObject.color == 1f)
                                        {
                                            if (gameObject.taille >= 0.3f && gameObject.scale.X >= 0.3f)
                                            {
                                                gameObject.taille -= 0.2f;
                                            }
                                        }
                                        else if (gameObject.color == 2f)
                                        {
                                            gameObject.vie = 50f;
                                        }
                                        else if (gameObject.color == 3f)
                                        {
                                            gameObject.vitesse += 50f;
                                        }
                                    }
                                    gameObject.contact = false;
                                }
                                gameObject3.alive = false;
                                gameObject.explo = true;
                            }
                        }
                        if (gameObject.vortex)
                        {
                            gameObject.position.X = gameObject.position.X + (this.centre.X - gameObject.position.X) / gameObject.vitenemi * 7f / this.okRalenti / this.SlowPause;
                            gameObject.position.Y = gameObject.position.Y + (this.centre.Y - gameObject.position.Y) / gameObject.vitenemi * 7f / this.okRalenti / this.SlowPause;
                            if (!this.Vortex.alive)
                            {
                                gameObject.position = new Vector2(-20f, -20f);
                                gameObject.alive = false;
                            }
                        }
                        if (gameObject.color == 0f)
                        {
                            if (gameObject.vitesse < 0f)
                            {
                                if (gameObject.position.X > this.barreG.position.X + 17.5f && gameObject.position.X < this.barreD.position.X - 17.5f && gameObject.position.Y > 17.5f && gameObject.position.Y < this.graphics.PreferredBackBufferHeight - 17.5f)
                                {
                                    gameObject.vitesse += 1f;
                                }
                                else
                                {
                                    gameObject.vitesse = 0f;
                                }
                            }
                            else
                            {
                                gameObject.vitesse = 0f;
                            }
                        }
                        if (gameObject.color == 3f)
                        {
                            if (gameObject.vitesse > 0f)
                            {
                                gameObject.vitesse -= 1f;
                            }
                            else
                            {
                                gameObject.vitesse = 0f;
                            }
                        }
                        gameObject.position.X = gameObject.position.X + gameObject.velocity.X * gameObject.decal * (1f + gameObject.vitesse / 20f) * gameObject.viteX * gameObject.decal * (0.75f + this.NbPlayer / 4f) / this.okRalenti / (550f * this.SlowPause);
                        gameObject.position.Y = gameObject.position.Y + gameObject.velocity.Y * gameObject.decal * (1f + gameObject.vitesse / 20f) * gameObject.viteX * gameObject.decal * (0.75f + this.NbPlayer / 4f) / this.okRalenti / (550f * this.SlowPause);
                        if (gameObject.vie <= 0f)
                        {
                            if (!gameObject.malus)
                            {
                                if (gameObject.Alpha < 1f)
                                {
                                    gameObject.Alpha += 0.05f;
                                }
                            }
                            else if (gameObject.Alpha < 0.3f)
                            {
                                gameObject.Alpha += 0.05f;
                            }
                        }
                        else if (gameObject.Alpha > 0f)
                        {
                            gameObject.Alpha -= 0.05f;
                        }
                        else
                        {
                            gameObject.vie -= 1f;
                        }
                        if (!this.okScale)
                        {
                            if (gameObject.scale.X > gameObject.taille * gameObject.scaleM)
                            {
                                gameObject.scale.X = gameObject.scale.X - 0.01f;
                                gameObject.scale.Y = gameObject.scale.X;
                            }
                        }
                        else
                        {
                            gameObject.scale = new Vector2(2f * gameObject.scaleM, 2f * gameObject.scaleM);
                        }
                        if (this.MalusAleat.alive && !gameObject.malus && gameObject.position.X + 15f * gameObject.scale.X >= this.MalusAleat.position.X - 50f && gameObject.position.X - 15f * gameObject.scale.X <= this.MalusAleat.position.X + 50f && gameObject.position.Y + 15f * gameObject.scale.Y >= this.MalusAleat.position.Y - 50f && gameObject.position.Y - 15f * gameObject.scale.Y <= this.MalusAleat.position.Y + 50f)
                        {
                            if (this.MalusAleat.color == 0f)
                            {
                                this.MalusAleat.vie = this.random.Next(4);
                                gameObject.color = this.MalusAleat.vie;
                                if (gameObject.color == gameObject.frameX)
                                {
                                    this.MalusAleat.vie = this.random.Next(4);
                                }
                                else
                                {
                                    if (gameObject.color == 0f)
                                    {
                                        gameObject.points = 1f;
                                        gameObject.mult = 0.5f;
                                        gameObject.couleur = new Color(0, 230, 20);
                                    }
                                    else if (gameObject.color == 1f)
                                    {
                                        gameObject.points = 2f;
                                        gameObject.mult = 1f;
                                        gameObject.couleur = new Color(255, 0, 0);
                                    }
                                    else if (gameObject.color == 2f)
                                    {
                                        gameObject.points = 3f;
                                        gameObject.mult = 1.5f;
                                        gameObject.couleur = new Color(0, 170, 255);
                                    }
                                    else if (gameObject.color == 3f)
                                    {
                                        gameObject.points = 4f;
                                        gameObject.mult = 2f;
                                        gameObject.couleur = new Color(255, 220, 0);
                                    }
                                    gameObject.decal = 0.5f + gameObject.color / 8f;
                                    gameObject.frameX = (int)gameObject.color;
                                    gameObject.malus = true;
                                }
                            }
                            else if (this.MalusAleat.color == 2f)
                            {
                                gameObject.viteX = 2f;
                                gameObject.malus = true;
                            }
                            else if (this.MalusAleat.color == 3f)
                            {
                                gameObject.scaleM = 0.5f;
                                gameObject.malus = true;
                            }
                            else if (this.MalusAleat.color == 4f)
                            {
                                gameObject.death = 2f;
                                gameObject.malus = true;
                            }
                            else if (this.MalusAleat.color == 5f)
                            {
                                gameObject.Alpha = 0.25f;
                                gameObject.malus = true;
                            }
                        }
                        if (gameObject.death == 2f)
                        {
                            if (this.typeEnemis != 14f)
                            {
                                this.typeEnemis = 14f;
                            }
                        }
                        else if (this.okArmure)
                        {
                            if (this.typeEnemis != 13f)
                            {
                                this.typeEnemis = 13f;
                            }
                        }
                        else if (!this.multiplayer)
                        {
                            if (this.activePlayer1)
                            {
                                if (this.typeEnemis != this.P1typeEnemis)
                                {
                                    this.typeEnemis = this.P1typeEnemis;
                                }
                            }
                            else if (this.activePlayer2)
                            {
                                if (this.typeEnemis != this.P2typeEnemis)
                                {
                                    this.typeEnemis = this.P2typeEnemis;
                                }
                            }
                            else if (this.activePlayer3)
                            {
                                if (this.typeEnemis != this.P3typeEnemis)
                                {
                                    this.typeEnemis = this.P3typeEnemis;
                                }
                            }
                            else if (this.activePlayer4 && this.typeEnemis != this.P4typeEnemis)
                            {
                                this.typeEnemis = this.P4typeEnemis;
                            }
                        }
                        else if (this.typeEnemis != 5f)
                        {
                            this.typeEnemis = 5f;
                        }
                        if (gameObject.type != this.typeEnemis)
                        {
                            if (this.typeEnemis == 0f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                                gameObject.type = 0f;
                            }
                            else if (this.typeEnemis == 1f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                                gameObject.type = 1f;
                            }
                            else if (this.typeEnemis == 2f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                                gameObject.type = 2f;
                            }
                            else if (this.typeEnemis == 3f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                                gameObject.type = 3f;
                            }
                            else if (this.typeEnemis == 4f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                                gameObject.type = 4f;
                            }
                            else if (this.typeEnemis == 5f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                                gameObject.type = 5f;
                            }
                            else if (this.typeEnemis == 6f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                                gameObject.type = 6f;
                            }
                            else if (this.typeEnemis == 7f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                                gameObject.type = 7f;
                            }
                            else if (this.typeEnemis == 8f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                                gameObject.type = 8f;
                            }
                            else if (this.typeEnemis == 9f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                                gameObject.type = 9f;
                            }
                            else if (this.typeEnemis == 10f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                                gameObject.type = 10f;
                            }
                            else if (this.typeEnemis == 11f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                                gameObject.type = 11f;
                            }
                            else if (this.typeEnemis == 12f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                                gameObject.type = 12f;
                            }
                            else if (this.typeEnemis == 13f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type14");
                                gameObject.type = 13f;
                            }
                            else if (this.typeEnemis == 14f)
                            {
                                gameObject.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type15");
                                gameObject.type = 14f;
                            }
                        }
                    }
                    else if (gameObject.calcule)
                    {
                        if (gameObject.contact)
                        {
                            this.soundBank.PlayCue("touchgood");
                            this.Multiplicateur += gameObject.mult * (1f + this.levelup / 4f) * this.multMult;
                            this.maxpoints += gameObject.points * (1f + this.levelup / 4f) * (this.Multiplicateur + this.multBonus + this.BonusSuite + this.supBonus);
                            this.totalscore.resus = true;
                            this.niveauJeu += 1f;
                            if (this.CanonVie.frameY > 0)
                            {
                                this.Revie += 1f;
                            }
                            this.suite += 1f;
                            this.compterScore = true;
                        }
                        else
                        {
                            this.soundBank.PlayCue("touchbad");
                            if (this.okArmure)
                            {
                                gameObject.score = 0f;
                                gameObject.resus = true;
                            }
                            else
                            {
                                if (this.Multiplicateur > 1f)
                                {
                                    this.Multiplicateur -= this.Multiplicateur * 50f / 100f;
                                }
                                this.Revie = 0f;
                                this.suite = 0f;
                                this.BonusSuite = 0f;
                                this.testBonusSuite = 0f;
                                this.totalscore.resus = false;
                            }
                        }
                        if (!gameObject.vortex)
                        {
                            this.exploExplo += 1f;
                        }
                        if (this.okArmure)
                        {
                            gameObject.couleur = new Color(230, 120, 255, 170);
                        }
                        this.timeMulti = 30f;
                        this.totalscore.vie = 40f;
                        this.totalscore.Alpha = 0.5f;
                        this.totalscore.alive = true;
                        this.Effectmini = gameObject.number;
                        this.Effectmax -= 1f;
                        gameObject.calcule = false;
                    }
                    else if (gameObject.explo)
                    {
                        if (this.exploType < this.exploType2 + 3f)
                        {
                            this.exploType += 3f;
                        }
                        else
                        {
                            this.exploX = gameObject.position.X;
                            this.exploY = gameObject.position.Y;
                            this.exploColor = gameObject.couleur;
                            this.goExplo = true;
                            this.exploType2 += 2f;
                            gameObject.explo = false;
                        }
                    }
                    else
                    {
                        if (!gameObject.vortex)
                        {
                            this.exploExplo -= 1f;
                        }
                        gameObject.position = new Vector2(-20f, -20f);
                        gameObject.alive = false;
                    }
                }
            }
        }
    }
}
