using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{

    public partial class Version_3 : Game
    {

























        public void UpdateEnemiClassic()
        {
            if (timeenemi <= 0)
            {
                if (!newCrea) { newCrea = true; }
            }
            else
            {
                timeenemi -= 1 / SlowPause;
            }


            foreach (GameObject multiple in this.multienemi)
            {

                if (okPause == false && chronoLevel <= 0)
                {
                    if (newCrea == true && multiple.alive == false)
                    {

                        multiple.position.X = barreG.position.X + 17.5f + random.Next((int)EnemiD);

                        multiple.position.Y = -10;

                        multiple.type = -1;
                        multiple.color = random.Next(4);

                        if (TestOldColor == multiple.color)
                        {
                            OldColor++;
                        }
                        else
                        {
                            OldColor = 0;
                            TestOldColor = multiple.color;
                        }



                        if (OldColor < 3)
                        {

                            if (multiple.color == 0) { multiple.points = 1; multiple.mult = 0.5f; multiple.viteX = 0; multiple.couleur = new Color(0, 230, 20); }
                            else if (multiple.color == 1) { multiple.points = 2; multiple.mult = 1; multiple.viteX = 1; multiple.couleur = new Color(255, 0, 0); }
                            else if (multiple.color == 2) { multiple.points = 3; multiple.mult = 1.5f; multiple.viteX = 4; multiple.couleur = new Color(0, 170, 255); }
                            else if (multiple.color == 3) { multiple.points = 4; multiple.mult = 2; multiple.viteX = 8; multiple.couleur = new Color(255, 220, 0); }

                            multiple.scale = new Vector2(1, 1);
                            multiple.frameX = (int)multiple.color;
                            multiple.calcule = true;

                            multiple.boujaleat = random.Next(2);

                            if (multiple.boujaleat == 0)
                            {
                                multiple.boujX = true;
                            }
                            else { multiple.boujX = false; }


                            NBenemi++;
                            Effectmax++;
                            multiple.number = NBenemi;
                            multiple.effect = 1;

                            multiple.touche = false;
                            multiple.miss = false;
                            multiple.visible = true;
                            multiple.enjeu = false;
                            multiple.explo = false;

                            if (multiple.color == 0)
                            {
                                soundBank.PlayCue("crea_2");
                            }
                            else if (multiple.color == 1)
                            {
                                soundBank.PlayCue("crea_3");
                            }
                            else if (multiple.color == 2)
                            {
                                soundBank.PlayCue("crea_1");
                            }
                            else if (multiple.color == 3)
                            {
                                soundBank.PlayCue("crea_4");
                            }

                            multiple.alive = true;
                            timeenemi = (1000 - (reglageCrea + (niveauJeu * 1.5f))) / 15f;
                            newCrea = false;
                        }

                    }
                }
                if (multiple.alive == true)
                {
                    if (multiple.touche == false)
                    {

                        if (multiple.position.Y > graphics.PreferredBackBufferHeight - 20)
                        {

                            if (Joueur1.alive == true && multiple.position.X > Joueur1.minX && multiple.position.X < Joueur1.maxX)
                            {
                                P1SaveMiss++;
                                P1SavePlay++;
                                maxP1SaveSuite = 0;
                                VibreLeft1 = 15;
                                nbVieP1 -= viesupr;
                            }
                            if (Joueur2.alive == true && multiple.position.X > Joueur2.minX && multiple.position.X < Joueur2.maxX)
                            {
                                P2SaveMiss++;
                                P2SavePlay++;
                                maxP2SaveSuite = 0;
                                VibreLeft2 = 15;
                                nbVieP2 -= viesupr;
                            }
                            if (Joueur3.alive == true && multiple.position.X > Joueur3.minX && multiple.position.X < Joueur3.maxX)
                            {
                                P3SaveMiss++;
                                P3SavePlay++;
                                maxP3SaveSuite = 0;
                                VibreLeft3 = 15;
                                nbVieP3 -= viesupr;
                            }
                            if (Joueur4.alive == true && multiple.position.X > Joueur4.minX && multiple.position.X < Joueur4.maxX)
                            {
                                P4SaveMiss++;
                                P4SavePlay++;
                                maxP4SaveSuite = 0;
                                VibreLeft4 = 15;
                                nbVieP4 -= viesupr;
                            }

                            multiple.explo = true;
                            multiple.contact = false;
                            multiple.touche = true;
                            multiple.miss = true;
                        }
                        else if (Joueur1.alive == true && multiple.position.X + 15 * multiple.scale.X >= Joueur1.position.X - 50 * Joueur1.scale.X
                         && multiple.position.X - 15 * multiple.scale.X <= Joueur1.position.X + 50 * Joueur1.scale.X
                         && multiple.position.Y + 15 * multiple.scale.Y >= Joueur1.position.Y &&
                         multiple.position.Y - 15 * multiple.scale.Y <= Joueur1.position.Y + 20)
                        {
                            if (multiple.color == testBarre1 || okColor)
                            {
                                P1SaveValide++;
                                P1SaveTouch++;
                                maxP1SaveSuite++;
                                P1SavePlay++;
                                if (P1SaveSuite < maxP1SaveSuite)
                                {
                                    P1SaveSuite = maxP1SaveSuite;
                                }
                                NBCouleur += multiple.mult;
                                contactJoueur = 1;
                                multiple.contact = true;

                            }
                            else
                            {
                                P1SaveTouch++;
                                P1SaveErreur++;
                                P1SavePlay++;
                                maxP1SaveSuite = 0;
                                nbVieP1 -= viesupr;
                                VibreLeft1 = 15;
                                multiple.contact = false;
                            }

                            multiple.explo = true;
                            multiple.touche = true;
                        }
                        else if (Joueur2.alive == true && multiple.position.X + 15 * multiple.scale.X >= Joueur2.position.X - 50 * Joueur2.scale.X
                         && multiple.position.X - 15 * multiple.scale.X <= Joueur2.position.X + 50 * Joueur2.scale.X
                         && multiple.position.Y + 15 * multiple.scale.Y >= Joueur2.position.Y &&
                         multiple.position.Y - 15 * multiple.scale.Y <= Joueur2.position.Y + 20)
                        {
                            if (multiple.color == testBarre2 || okColor)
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
                                NBCouleur += multiple.mult;
                                multiple.contact = true;
                            }
                            else
                            {
                                P2SaveTouch++;
                                P2SaveErreur++;
                                P2SavePlay++;
                                maxP2SaveSuite = 0;
                                nbVieP2 -= viesupr;
                                VibreLeft2 = 15;
                                multiple.contact = false;
                            }

                            multiple.explo = true;
                            multiple.touche = true;
                        }
                        else if (Joueur3.alive == true && multiple.position.X + 15 * multiple.scale.X >= Joueur3.position.X - 50 * Joueur3.scale.X
                         && multiple.position.X - 15 * multiple.scale.X <= Joueur3.position.X + 50 * Joueur3.scale.X
                         && multiple.position.Y + 15 * multiple.scale.Y >= Joueur3.position.Y &&
                         multiple.position.Y - 15 * multiple.scale.Y <= Joueur3.position.Y + 20)
                        {
                            if (multiple.color == testBarre3 || okColor)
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
                                NBCouleur += multiple.mult;
                                multiple.contact = true;
                            }
                            else
                            {
                                P3SaveTouch++;
                                P3SaveErreur++;
                                P3SavePlay++;
                                maxP3SaveSuite = 0;
                                nbVieP3 -= viesupr;
                                VibreLeft3 = 15;
                                multiple.contact = false;
                            }

                            multiple.explo = true;
                            multiple.touche = true;
                        }
                        else if (Joueur4.alive == true && multiple.position.X + 15 * multiple.scale.X >= Joueur4.position.X - 50 * Joueur4.scale.X
                         && multiple.position.X - 15 * multiple.scale.X <= Joueur4.position.X + 50 * Joueur4.scale.X
                         && multiple.position.Y + 15 * multiple.scale.Y >= Joueur4.position.Y &&
                         multiple.position.Y - 15 * multiple.scale.Y <= Joueur4.position.Y + 20)
                        {
                            if (multiple.color == testBarre4 || okColor)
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
                                NBCouleur += multiple.mult;
                                multiple.contact = true;

                            }
                            else
                            {
                                P4SaveTouch++;
                                P4SaveErreur++;
                                P4SavePlay++;
                                maxP4SaveSuite = 0;
                                nbVieP4 -= viesupr;
                                VibreLeft4 = 15;
                                multiple.contact = false;
                            }

                            multiple.explo = true;
                            multiple.touche = true;
                        }

                        if (multiple.color != 0)
                        {

                            if (multiple.position.X < barreG.position.X + 15 * multiple.scale.X)
                            {
                                if (multiple.boujX == false)
                                {
                                    multiple.boujX = true;
                                }

                            }
                            else if (multiple.position.X > barreG.position.X + 15 * multiple.scale.X + EnemiD && multiple.boujX == true)
                            {
                                multiple.boujX = false;
                            }


                            if (multiple.boujX == false)
                            {
                                multiple.position.X -= multiple.viteX * viteNiveau * (0.8f + NbPlayer / 5) / SlowPause;
                            }
                            else
                            {
                                multiple.position.X += multiple.viteX * viteNiveau * (0.8f + NbPlayer / 5) / SlowPause;
                            }
                        }

                        multiple.position.Y += 5 * viteNiveau / okRalenti / SlowPause;


                        if (NbPlayer == 1)
                        {
                            if (typeEnemis != P1typeEnemis)
                            {
                                typeEnemis = P1typeEnemis;
                            }
                        }
                        else if (NbPlayer == 2)
                        {
                            if (multiple.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                        }
                        else if (NbPlayer == 3)
                        {
                            if (multiple.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti1.position.X - 2.5f && multiple.position.X < barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                        }
                        else if (NbPlayer == 4f)
                        {
                            if (multiple.position.X < barreMulti1.position.X - 2.5f)
                            {
                                if (typeEnemis != P1typeEnemis)
                                {
                                    typeEnemis = P1typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti1.position.X - 2.5f && multiple.position.X < barreMulti2.position.X - 2.5f)
                            {
                                if (typeEnemis != P2typeEnemis)
                                {
                                    typeEnemis = P2typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti2.position.X - 2.5f && multiple.position.X < barreMulti3.position.X - 2.5f)
                            {
                                if (typeEnemis != P3typeEnemis)
                                {
                                    typeEnemis = P3typeEnemis;
                                }
                            }
                            else if (multiple.position.X > barreMulti3.position.X - 2.5f)
                            {
                                if (typeEnemis != P4typeEnemis)
                                {
                                    typeEnemis = P4typeEnemis;
                                }
                            }

                        }

                        if (multiple.type != typeEnemis)
                        {
                            if (typeEnemis == 0)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                                multiple.type = 0;
                            }
                            else if (typeEnemis == 1)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                                multiple.type = 1;
                            }
                            else if (typeEnemis == 2)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                                multiple.type = 2;
                            }
                            else if (typeEnemis == 3)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                                multiple.type = 3;
                            }
                            else if (typeEnemis == 4)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                                multiple.type = 4;
                            }
                            else if (typeEnemis == 5)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                                multiple.type = 5;
                            }
                            else if (typeEnemis == 6)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                                multiple.type = 6;
                            }
                            else if (typeEnemis == 7)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                                multiple.type = 7;
                            }
                            else if (typeEnemis == 8)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                                multiple.type = 8;
                            }
                            else if (typeEnemis == 9)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                                multiple.type = 9;
                            }
                            else if (typeEnemis == 10)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                                multiple.type = 10;
                            }
                            else if (typeEnemis == 11)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                                multiple.type = 11;
                            }
                            else if (typeEnemis == 12)
                            {
                                multiple.sprite = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                                multiple.type = 12;
                            }

                        }




                        if (testEffect1 == multiple.number)
                        {
                            effectColor1 = multiple.couleur;
                            effectX1 = multiple.position.X;
                            effectY1 = multiple.position.Y;
                            newEffect1 = 0;
                        }

                        if (testEffect2 == multiple.number)
                        {
                            effectColor2 = multiple.couleur;
                            effectX2 = multiple.position.X;
                            effectY2 = multiple.position.Y;
                            newEffect2 = 0;
                        }

                        if (testEffect3 == multiple.number)
                        {
                            effectColor3 = multiple.couleur;
                            effectX3 = multiple.position.X;
                            effectY3 = multiple.position.Y;
                            newEffect3 = 0;
                        }

                        if (testEffect4 == multiple.number)
                        {
                            effectColor4 = multiple.couleur;
                            effectX4 = multiple.position.X;
                            effectY4 = multiple.position.Y;
                            newEffect4 = 0;
                        }

                        if (testEffect5 == multiple.number)
                        {
                            effectColor5 = multiple.couleur;
                            effectX5 = multiple.position.X;
                            effectY5 = multiple.position.Y;
                            newEffect5 = 0;
                        }

                        if (testEffect6 == multiple.number)
                        {
                            effectColor6 = multiple.couleur;
                            effectX6 = multiple.position.X;
                            effectY6 = multiple.position.Y;
                            newEffect6 = 0;
                        }

                        if (testEffect7 == multiple.number)
                        {
                            effectColor7 = multiple.couleur;
                            effectX7 = multiple.position.X;
                            effectY7 = multiple.position.Y;
                            newEffect7 = 0;
                        }

                        if (testEffect8 == multiple.number)
                        {
                            effectColor8 = multiple.couleur;
                            effectX8 = multiple.position.X;
                            effectY8 = multiple.position.Y;
                            newEffect8 = 0;
                        }
                    }
                    else if (multiple.calcule)
                    {

                        if (multiple.contact == true)
                        {
                            soundBank.PlayCue("touchgood");
                            Multiplicateur += multiple.mult * (1 + levelup / 4) * multMult;
                            maxpoints += multiple.points * (1 + levelup / 4) * (Multiplicateur + multBonus + BonusSuite + supBonus);
                            totalscore.resus = true;
                            niveauJeu += 5 / ((1 + maxNiveau) / 2f);
                            suite++;
                            compterScore = true;
                        }
                        else
                        {
                            soundBank.PlayCue("touchbad");
                            if (Multiplicateur > 1)
                            {
                                Multiplicateur -= (Multiplicateur * 50 / 100);
                            }
                            suite = 0;
                            BonusSuite = 0;
                            testBonusSuite = 0;
                            totalscore.resus = false;
                        }


                        if (multiple.vortex == false)
                        {
                            exploExplo++;
                        }
                        timeMulti = 30;
                        totalscore.vie = 40;
                        totalscore.Alpha = 0.5f;
                        totalscore.alive = true;
                        Effectmini = multiple.number;
                        Effectmax--;
                        multiple.calcule = false;
                    }
                    else if (multiple.explo)
                    {

                        if (exploType < exploType2 + 2)
                        {
                            exploType += 2;
                        }
                        else
                        {

                            exploX = multiple.position.X;
                            exploY = multiple.position.Y;
                            exploColor = multiple.couleur;
                            goExplo = true;
                            exploType2 += 2;
                            multiple.explo = false;
                        }
                    }
                    else
                    {
                        if (multiple.vortex == false)
                        {
                            exploExplo--;
                        }
                        multiple.position = new Vector2(-20, -20);
                        multiple.alive = false;
                    }
                }
            }
        }

        public void UpdateLevelClassic()
        {

            if (Perdu == false)
            {
                if (Level.frameX != (int)level)
                {
                    Level.frameX = (int)level;
                }

                if (Level.frameX >= 520)
                {

                    soundBank.PlayCue("victoire");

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

                        score = (float)Math.Floor(maxpoints);

                        totalscore.position.Y = graphics.PreferredBackBufferHeight / 2 + 98;
                        totalscore.score = (float)Math.Floor(maxpoints);
                        totalscore.Alpha = 1;
                        aliveMulti = true;
                        totalscore.resus = true;
                        totalscore.alive = true;
                        chronoLevel = 100f;
                        vueLevel.alive = true;
                        exploType = 0;
                        exploType2 = 0;
                        exploExplo = 0;
                        goExplo = false;



                        foreach (GameObject multiple in this.multienemi)
                        {
                            if (multiple.alive == true)
                            {
                                multiple.alive = false;
                            }
                        }

                        foreach (GameObject multiple in this.multiexplo)
                        {
                            if (multiple.alive == true)
                            {
                                multiple.alive = false;
                            }
                        }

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
                        maxNiveau += 1;
                        levelup += 1;
                        vitRang += 0.25f;
                        Rang.frameX += 1;
                        Level.frameX = 0;
                        reglageCrea += 145f / maxNiveau;
                        newCrea = true;
                        NbEnemi = 100f / (5 / ((1 + maxNiveau) / 2f));

                        level = 0;
                    }
                }
            }
        }


    }

}
