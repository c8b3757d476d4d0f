/*
 * Runs four menu screens: options, how to play, medals and statistics. Each screen has an Input
 * method and a display method. The Input method compares the previous and current pad states to
 * move a wrapping selection index, then calls the display method, which pushes that selection into
 * sprite frames, alphas, scales and textures. Per-player values are read and written through
 * Valeur with keys prefixed "P1" to "P4", chosen by controllingPlayer. The options screen must be
 * entered through EntreOption and left through SortieOption, which saves the profile. B on a base
 * screen returns through RetourMenu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        #region Options

        // changeOption: 0 vitesse, 1 modele d'ennemis, 2 3 4 couleur R V B, 5 langue, 6 effets, 7 musique, 8 son solo/multi,
        // 9 peripherique de stockage (hors pause). Gauche/droite choisit, haut/bas change la valeur.
        void EntreOption()
        {
            string joueur = "P" + ((int)controllingPlayer + 1);
            OptionRed = Valeur(joueur + "OptionRed");
            OptionGreen = Valeur(joueur + "OptionGreen");
            OptionBlue = Valeur(joueur + "OptionBlue");
            // The profile keeps speed as 10 plus the slider frame, so loading subtracts 10 and
            // clamps to the 11 frames; a stored 14 gives frame 4.
            vitesseJoueur.frameX = (int)MathHelper.Clamp(Valeur(joueur + "vitJoueur") - 10, 0, 10);
            LogoEnemis.frameX = (int)Valeur(joueur + "typeEnemis");
            // Volumes from 0 to 1 become slider frames 0 to 10 by truncation, so 0.75 shows as
            // frame 7.
            volumeEffects.frameX = (int)(effectVolume * 10);
            volumeMusic.frameX = (int)(musicVolume * 10);
            menuOption.position = centre;
            vueDemo.alive = Guide.IsTrialMode;
            changeOption = 0;
            Option = true;
            AfficheOption();
        }

        void InputOption(GamePadState ancien, GamePadState etat)
        {
            // While paused there are nine options, so the wrap never reaches option 9, the storage
            // device choice.
            float nombre = PauseActive ? 9 : 10;
            float sens = Vertical(ancien, etat);
            // Left from option 0 wraps to the last option: (0 - 1 + 10) % 10 = 9.
            if (Horizontal(ancien, etat) != 0)
                changeOption = (changeOption + Horizontal(ancien, etat) + nombre) % nombre;
            else if (sens != 0)
            {
                // Only one option changes per input, since horizontal input is handled first and
                // up/down only when left/right is idle.
                if (changeOption == 0)
                    vitesseJoueur.frameX = (int)MathHelper.Clamp(vitesseJoueur.frameX + sens, 0, 10);
                else if (changeOption == 1)
                    LogoEnemis.frameX = (LogoEnemis.frameX + (int)sens + 15) % 15;
                else if (changeOption == 2)
                    OptionRed = MathHelper.Clamp(OptionRed + sens * 15, 0, 255);
                else if (changeOption == 3)
                    OptionGreen = MathHelper.Clamp(OptionGreen + sens * 15, 0, 255);
                else if (changeOption == 4)
                    OptionBlue = MathHelper.Clamp(OptionBlue + sens * 15, 0, 255);
                else if (changeOption == 5)
                {
                    // Langue is toggled between 0 and 1 with either direction.
                    Langue = 1 - Langue;
                    ChangeLangue();
                    // After the language switch, the options page text is shown from fontOption.
                    MenuFont.sprite = fontOption;
                }
                else if (changeOption == 6)
                    volumeEffects.frameX = (int)MathHelper.Clamp(volumeEffects.frameX + sens, 0, 10);
                else if (changeOption == 7)
                    volumeMusic.frameX = (int)MathHelper.Clamp(volumeMusic.frameX + sens, 0, 10);
                else if (changeOption == 8)
                {
                    // Toggling SonMulti switches which pair of volumes the two sliders show.
                    // AfficheOption then writes the sliders back into that same pair, so later
                    // edits change only the solo or only the multiplayer values.
                    SonMulti = !SonMulti;
                    volumeEffects.frameX = (int)((SonMulti ? effectVolumeMult : effectVolume) * 10);
                    volumeMusic.frameX = (int)((SonMulti ? musicVolumeMult : musicVolume) * 10);
                }
            }
            else if (changeOption == 9 && Appui(ancien, etat, Buttons.A) && !Guide.IsTrialMode)
            {
                // choisir a nouveau le peripherique de stockage
                soundBank.PlayCue("menu");
                // Only the branch matching controllingPlayer runs, setting that player's memory
                // test flag before TestDevice is raised.
                if (controllingPlayer == PlayerIndex.One) P1TestMemoire = 1;
                if (controllingPlayer == PlayerIndex.Two) P2TestMemoire = 1;
                if (controllingPlayer == PlayerIndex.Three) P3TestMemoire = 1;
                if (controllingPlayer == PlayerIndex.Four) P4TestMemoire = 1;
                TestDevice = true;
            }
            else if (Appui(ancien, etat, Buttons.B))
            {
                // The return skips AfficheOption, because SortieOption has already reset the
                // option state and gone back to the menu.
                SortieOption();
                return;
            }
            // Every remaining path, including frames with no input, redraws the screen, and that
            // redraw also stores the slider volumes.
            AfficheOption();
        }

        void AfficheOption()
        {
            // The selected row is drawn fully opaque and every other row at 0.4.
            vitesseJoueur.Alpha = changeOption == 0 ? 1 : 0.4f;
            LogoEnemis.Alpha = changeOption == 1 ? 1 : 0.4f;
            OptionR.Alpha = changeOption == 2 ? 1 : 0.4f;
            OptionV.Alpha = changeOption == 3 ? 1 : 0.4f;
            OptionB.Alpha = changeOption == 4 ? 1 : 0.4f;
            OptionLangue.Alpha = changeOption == 5 ? 1 : 0.4f;
            volumeEffects.Alpha = changeOption == 6 ? 1 : 0.4f;
            volumeMusic.Alpha = changeOption == 7 ? 1 : 0.4f;
            // Each colour bar is scaled by its channel's share of 255, so 135 gives a scale of
            // about 0.53.
            OptionR.scale = new Vector2(OptionRed / 255f);
            OptionV.scale = new Vector2(OptionGreen / 255f);
            OptionB.scale = new Vector2(OptionBlue / 255f);
            OptionRVB.couleur = new Color((byte)OptionRed, (byte)OptionGreen, (byte)OptionBlue);
            OptionSon.frameY = SonMulti ? 1 : 0;
            // boujOption is true only while one of the three colour channels, options 2 to 4, is
            // selected.
            boujOption = changeOption >= 2 && changeOption <= 4;
            if (SonMulti)
            {
                // Slider frames map back to volumes in tenths, so frame 7 gives 0.7. SonMulti
                // decides whether the multiplayer or solo pair receives it.
                effectVolumeMult = volumeEffects.frameX / 10f;
                musicVolumeMult = volumeMusic.frameX / 10f;
            }
            else
            {
                effectVolume = volumeEffects.frameX / 10f;
                musicVolume = volumeMusic.frameX / 10f;
            }
        }

        // Sortie des options: les reglages vont dans la fiche du joueur, qui est sauvegardee
        void SortieOption()
        {
            // j is the 1-based player number that prefixes every profile key and is passed to
            // SauveProfil.
            int j = (int)controllingPlayer + 1;
            string joueur = "P" + j;
            Valeur(joueur + "OptionRed", OptionRed);
            Valeur(joueur + "OptionGreen", OptionGreen);
            Valeur(joueur + "OptionBlue", OptionBlue);
            // This is the inverse of the offset applied in EntreOption, so frame 4 is stored as
            // 14.
            Valeur(joueur + "vitJoueur", 10 + vitesseJoueur.frameX);
            Valeur(joueur + "typeEnemis", LogoEnemis.frameX);
            // Only the solo volumes go into the profile, at the same tenths scale the sliders use.
            Valeur(joueur + "volEffect", effectVolume * 10);
            Valeur(joueur + "volMusic", musicVolume * 10);
            SauveProfil(j, false);
            // With changeStyle 1, all four cannons are recoloured from each player's option
            // colour.
            if (changeStyle == 1)
            {
                CanonP1.couleur = new Color(P1OptionRed / 255, P1OptionGreen / 255, P1OptionBlue / 255);
                CanonP2.couleur = new Color(P2OptionRed / 255, P2OptionGreen / 255, P2OptionBlue / 255);
                CanonP3.couleur = new Color(P3OptionRed / 255, P3OptionGreen / 255, P3OptionBlue / 255);
                CanonP4.couleur = new Color(P4OptionRed / 255, P4OptionGreen / 255, P4OptionBlue / 255);
            }
            // The sound page, selection and demo view are reset, so the next visit starts on
            // option 0 with solo volumes.
            OptionSon.frameY = 0;
            SonMulti = false;
            boujOption = false;
            vueDemo.alive = false;
            changeOption = 0;
            RetourMenu();
        }

        #endregion

        #region Comment jouer

        // Page d'accueil: quatre pages sur le cercle (jeu, modes, bonus, malus); gauche/droite tourne les vues
        void InputHTP(GamePadState ancien, GamePadState etat)
        {
            // HTPbase means the four-page circle is shown; otherwise one page is open and
            // left/right steps through its views.
            if (HTPbase)
            {
                if (Horizontal(ancien, etat) != 0)
                {
                    // The page index wraps over four: from 3, right gives (3 + 1 + 4) % 4 = 0. The
                    // A marker is then placed at circle point changeHTP * 2.
                    changeHTP = (changeHTP + Horizontal(ancien, etat) + 4) % 4;
                    MenuBoutA.position = Cercle(changeHTP * 2);
                }
                else if (Appui(ancien, etat, Buttons.A))
                {
                    soundBank.PlayCue("menu");
                    // Exactly one of the four page flags becomes true, and AfficheHTP relies on
                    // this to pick its arrays.
                    HTPPlay = changeHTP == 0;
                    HTPMode = changeHTP == 1;
                    HTPBonus = changeHTP == 2;
                    HTPMalus = changeHTP == 3;
                    HTPbase = false;
                    MenuFont.visible = false;
                    AfficheHTP();
                }
                else if (Appui(ancien, etat, Buttons.B))
                    RetourMenu();
            }
            else if (Horizontal(ancien, etat) != 0)
            {
                float sens = Horizontal(ancien, etat);
                if (HTPPlay)
                    changeHTPPlay = (changeHTPPlay - 1 + sens + 6) % 6 + 1;
                else if (HTPMode)
                    changeHTPMode = (changeHTPMode - 1 + sens + 4) % 4 + 1;
                else if (HTPBonus)
                    changeHTPBonus = (changeHTPBonus - 1 + sens + 14) % 14 + 1;
                else
                    changeHTPMalus = (changeHTPMalus - 1 + sens + 6) % 6 + 1;
                // Redrawing only after a change keeps Content.Load of the bonus or malus text off
                // the idle frames.
                AfficheHTP();
            }
            else if (Appui(ancien, etat, Buttons.B))
            {
                // Clearing the four flags and restoring the marker returns to the circle on the
                // page that was opened.
                HTPPlay = HTPMode = HTPBonus = HTPMalus = false;
                HTPbase = true;
                MenuBoutA.position = Cercle(changeHTP * 2);
                MenuFont.visible = false;
            }
        }

        void AfficheHTP()
        {
            // Each array is indexed by its 1-based sub-page minus 1, so its length must match the
            // modulus used in InputHTP: 6, 4, 14 and 6.
            Texture2D[] play = { HTPplayCouleur, HTPplayJoueur, HTPplayManette, HTPplayConnexion, HTPplayNiveau, HTPplayScore };
            Texture2D[] modes = { HTPmodeClassic, HTPmodeCanon, HTPmodeMemoire, HTPmodeSurvie };
            Texture2D[] bonus = { BonusVie, BonusProtect, BonusRalenti, BonusTire, BonusColor, BonusVortex, BonusBombe, Bonus2X, Bonus3X, Bonus4X,
                BonusCentre, BonusStop, BonusMult, BonusTaille };
            // These asset names run parallel to the bonus textures, in the same order, and are
            // loaded by name from the language folder.
            string[] texteBonus = { "Bonus_vies", "Bonus_protect", "Bonus_ralenti", "Bonus_tire", "Bonus_color", "Bonus_vortex", "Bonus_bombe",
                "Bonus_mult2", "Bonus_mult3", "Bonus_mult4", "Bonus_centreX", "Bonus_stopX", "Bonus_multiplicateur", "Bonus_taille" };
            Texture2D[] malus = { MalusColor, MalusDirection, MalusSpeed, MalusScale, MalusDeath, MalusInvisible };
            string[] texteMalus = { "Malus_color", "Malus_direction", "Malus_sens", "Malus_taille", "Malus_vie", "Malus_invisible" };
            if (HTPPlay)
                vuePlay.sprite = play[(int)changeHTPPlay - 1];
            else if (HTPMode)
                vuePlay.sprite = modes[(int)changeHTPMode - 1];
            else
            {
                // This branch serves both bonus and malus, and HTPBonus picks the name and the
                // texture.
                string texte = HTPBonus ? texteBonus[(int)changeHTPBonus - 1] : texteMalus[(int)changeHTPMalus - 1];
                // Langue 0 loads from the French folder; any other value loads from the English
                // one.
                TexteBonusMalus.sprite = Content.Load<Texture2D>((Langue == 0 ? "Sprites/Menu/Francais/BonusMalus/" : "Sprites/Menu/Anglais/BonusMalus/") + texte);
                TexteBonusMalus.position = new Vector2(centre.X, centre.Y + 60);
                vueMenuBonusMalus.sprite = HTPBonus ? bonus[(int)changeHTPBonus - 1] : malus[(int)changeHTPMalus - 1];
                vueMenuBonusMalus.position = new Vector2(centre.X, centre.Y - 120);
                vueMenuBonusMalus.scale = new Vector2(1.5f);
            }
        }

        #endregion

        #region Medailles

        // Les seize medailles autour du cercle; l'aiguille selectMedal montre celle qui est expliquee
        void AfficheMedaille()
        {
            // The first 12 medals take their state from profile keys named through
            // MedaillesProfil; the last 4 come from gagnees. Explanations run parallel, so the
            // three kinds of medal per mode share textures.
            GameObject[] medailles = { medailleCN, medailleCE, medailleCL, medailleCaN, medailleCaE, medailleCaL, medailleMN, medailleME, medailleML,
                medailleSC, medailleSCa, medailleSM, medailleMult, medailleGood, medaillePlay, medailleTemps };
            Texture2D[] explications = { expliMedalN, expliMedalE, expliMedalL, expliMedalN, expliMedalE, expliMedalL, expliMedalN, expliMedalE, expliMedalL,
                expliMedalS, expliMedalS, expliMedalS, expliMedalMult, expliMedalGood, expliMedalPlay, expliMedalTemps };
            string joueur = "P" + ((int)controllingPlayer + 1);
            // medailles de la fiche, puis celles des totaux: cinquante parties, 5000 couleurs valides, x10, cinq heures de jeu
            float[] gagnees = { Valeur(joueur + "TotalMult") >= 10 ? 1 : 0, Valeur(joueur + "TotalGood") >= 5000 ? 1 : 0,
                Valeur(joueur + "TotalPlay") >= 50 ? 1 : 0, Valeur(joueur + "TotalTemps") >= 5 * 3600 ? 1 : 0 };
            // Earned medals are opaque and the others are drawn at 0.25; index 12 onward reads
            // gagnees[i - 12].
            for (int i = 0; i < medailles.Length; i++)
                medailles[i].Alpha = (i < 12 ? Valeur(joueur + "Medal" + MedaillesProfil[i]) : gagnees[i - 12]) > 0 ? 1 : 0.25f;
            Vector2 direction = medailles[(int)choixMedaille].position - centre;
            // The needle angle, in degrees, comes from the vector from the medal to the centre. A
            // medal 100 to the right of centre gives Atan2(0, -100), which is 180°.
            selectMedal.rotation = MathHelper.ToDegrees((float)Math.Atan2(-direction.Y, -direction.X));
            expliMedaille.sprite = explications[(int)choixMedaille];
        }

        void InputMedaille(GamePadState ancien, GamePadState etat)
        {
            if (Horizontal(ancien, etat) != 0)
            {
                // The 16 medals wrap: from 15, right gives index 0.
                choixMedaille = (choixMedaille + Horizontal(ancien, etat) + 16) % 16;
                AfficheMedaille();
            }
            else if (Appui(ancien, etat, Buttons.B))
                RetourMenu();
        }

        #endregion

        #region Statistiques

        // Gauche/droite: arcade, survie ou totaux; haut/bas: difficulte; X: style; Y: solo ou multijoueur
        void InputStat(GamePadState ancien, GamePadState etat)
        {
            // StatMode wraps over 3 values, difficulty over 4, style over 3, and multiplayer
            // toggles between 0 and 1.
            if (Horizontal(ancien, etat) != 0)
                StatMode = (StatMode + Horizontal(ancien, etat) + 3) % 3;
            else if (Vertical(ancien, etat) != 0)
                StatDifficult = (StatDifficult + Vertical(ancien, etat) + 4) % 4;
            else if (Appui(ancien, etat, Buttons.X))
                StatStyle = (StatStyle + 1) % 3;
            else if (Appui(ancien, etat, Buttons.Y))
                StatMulti = 1 - StatMulti;
            else
            {
                // Any frame with no change returns without redrawing; B also leaves the screen.
                if (Appui(ancien, etat, Buttons.B))
                    RetourMenu();
                return;
            }
            AfficheStat();
        }

        void AfficheStat()
        {
            // cle is the key suffix for the chosen multiplayer, mode, style and difficulty, and it
            // is appended to every per-game stat name.
            string cle = Cle(StatMulti == 1, StatMode, StatStyle, StatDifficult);
            string[] totaux = { "TotalPlay", "TotalTemps", "TotalTouch", "TotalMiss", "TotalPercentTouch", "TotalGood", "TotalBad", "TotalPercentGood", "TotalSuite", "TotalMult" };
            vueStatMode.frameY = (int)StatMode;
            // Survival, mode 1, always shows difficulty frame 4 instead of the chosen difficulty.
            vueStatDifficult.frameY = StatMode == 1 ? 4 : (int)StatDifficult;
            vueStatStyle.frameY = (int)StatStyle;
            vueStatMulti.frameY = (int)StatMulti;
            // Traduction receives the French and English asset paths; totals use the alternate
            // table.
            tableauStat.sprite = StatMode == 2 ? Traduction("Sprites/Menu/Francais/stats_autre", "Sprites/Menu/Anglais/stats_autre_ang")
                : Traduction("Sprites/Menu/Francais/stats", "Sprites/Menu/Anglais/stats_ang");
            tableauNiveau.sprite = Traduction(StatMode == 1 ? "Sprites/Menu/Francais/stats_Temps" : "Sprites/Menu/Francais/stats_Niveau",
                StatMode == 1 ? "Sprites/Menu/Anglais/stats_Temps" : "Sprites/Menu/Anglais/stats_Niveau");
            float[] players = { Player1, Player2, Player3, Player4 };
            for (int j = 1; j <= 4; j++)
            {
                // In totals mode, totaux[i] replaces StatsProfil[i] + cle, so the two arrays are
                // parallel by index.
                for (int i = 0; i < StatsProfil.Length; i++)
                    Valeur("vue" + StatsProfil[i] + "P" + j, Valeur("P" + j + (StatMode == 2 ? totaux[i] : StatsProfil[i] + cle)));
                // vueNiveau holds a time in seconds. 3725 shows as 1 h 2 ' 5 '' in totals; other
                // modes drop the hours and show 2' 5''.
                float temps = Valeur("vueNiveauP" + j);
                Valeur("vueHeureP" + j, StatMode == 2 ? (float)Math.Floor(temps / 3600) : 0);
                Valeur("vueMinP" + j, (float)Math.Floor(temps % 3600 / 60));
                Valeur("vueSecP" + j, temps % 60);
                string vueTemps = StatMode == 2 ? Valeur("vueHeureP" + j) + " h " + Valeur("vueMinP" + j) + " ' " + Valeur("vueSecP" + j) + " ''"
                    : Valeur("vueMinP" + j) + "' " + Valeur("vueSecP" + j) + "''";
                // The formatted text is written into the field named vueTempsP plus the player
                // number, through the object Champ returns.
                Champ("vueTempsP" + j).SetValue(this, vueTemps);
            }
            // le meilleur de chaque ligne parmi les joueurs de la session (le moins de rates et d'erreurs)
            foreach (string ligne in StatsProfil)
            {
                // NaN means no candidate yet, so the first eligible player always sets the
                // starting best.
                float meilleur = float.NaN;
                // For Miss and Erreur the smallest value wins; for every other row the largest
                // does.
                bool moins = ligne == "Miss" || ligne == "Erreur";
                // Only players whose Player value is 3 take part in the comparison.
                for (int j = 1; j <= 4; j++)
                    if (players[j - 1] == 3 && (float.IsNaN(meilleur) || (moins ? Valeur("vue" + ligne + "P" + j) < meilleur : Valeur("vue" + ligne + "P" + j) > meilleur)))
                        meilleur = Valeur("vue" + ligne + "P" + j);
                // The PercentValide row's marker object is named with PercentGood.
                string best = ligne == "PercentValide" ? "PercentGood" : ligne;
                // Every eligible player equal to the best gets frame 1, so ties are all marked.
                // With no eligible player, best stays NaN and no marker is set.
                for (int j = 1; j <= 4; j++)
                    ((GameObject)Champ("Beststat" + best + "P" + j).GetValue(this)).frameX = players[j - 1] == 3 && Valeur("vue" + ligne + "P" + j) == meilleur ? 1 : 0;
            }
        }

        #endregion
    }
}
