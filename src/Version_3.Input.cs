/*
 * Reads the four gamepads once per update and routes menu input through a chain of exclusive
 * screen flags: language choice, start page, profile connection, storage device loss, pausing
 * during play, end-of-game results, and then the menu screens themselves. A button counts only on
 * its press edge, found by comparing last update's state (oldState1..4) with the current one, and
 * those saved states are refreshed only at the end of UpdateInput. Most screens obey only the
 * controlling player's pad. Language choice, start, connection, joining, player choice and pausing
 * scan all four pads. Per-player counters are read and written by field name through reflection,
 * and ChangeLangue reloads every localized menu texture for the chosen language.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        #region UpdateInput

        // Gestion des manettes dans les menus: chaque bouton est lu sur le front entre l'ancien et le nouvel etat
        void UpdateInput()
        {
            // All four pads are read once up front, so every branch sees the same snapshot this
            // update; both arrays are indexed by the PlayerIndex value 0-3.
            GamePadState[] etats = { GamePad.GetState(PlayerIndex.One), GamePad.GetState(PlayerIndex.Two), GamePad.GetState(PlayerIndex.Three), GamePad.GetState(PlayerIndex.Four) };
            // These are the previous update's states; comparing them with etats turns a held
            // button into a single press.
            GamePadState[] anciens = { oldState1, oldState2, oldState3, oldState4 };
            // The controlling player's pair, used by the screens that obey one pad only.
            GamePadState ancien = anciens[(int)controllingPlayer];
            GamePadState etat = etats[(int)controllingPlayer];

            // Only the first branch whose flag matches handles input this update, so a flag left
            // true higher up hides every screen below it.
            if (startLangue)
            {
                // Choix de la langue
                if (MenuFont.visible)
                {
                    // Any pad may choose the language. A later pad's direction in the same update
                    // overrides an earlier one, and A ends the loop.
                    for (int i = 0; i < 4; i++)
                    {
                        if (Horizontal(anciens[i], etats[i]) != 0)
                        {
                            // Horizontal gives -1 or 1, which maps to 0 (French logo) or 1
                            // (English logo); the chosen logo gets full alpha and the other is
                            // dimmed to 0.25.
                            changeLangue = Horizontal(anciens[i], etats[i]) < 0 ? 0 : 1;
                            MenuLogoFrancais.Alpha = changeLangue == 0 ? 1 : 0.25f;
                            MenuLogoAnglais.Alpha = changeLangue == 1 ? 1 : 0.25f;
                        }
                        else if (Appui(anciens[i], etats[i], Buttons.A))
                        {
                            soundBank.PlayCue("menu");
                            // Langue selects the texture set ChangeLangue loads, and clearing
                            // startLangue hands the next update to the start page branch.
                            Langue = changeLangue;
                            ChangeLangue();
                            startLangue = false;
                            break;
                        }
                    }
                }
            }
            else if (!StartJeu && !TestDebut)
            {
                // Page de demarrage: Start sur une manette connectee
                if (pageStart.Alpha >= 1)
                {
                    // The lowest-numbered connected pad pressing Start becomes the controlling
                    // player; this is checked only once pageStart has fully faded in (Alpha >= 1).
                    for (int i = 0; i < 4; i++)
                    {
                        if (etats[i].IsConnected && Appui(anciens[i], etats[i], Buttons.Start))
                        {
                            controllingPlayer = (PlayerIndex)i;
                            // TestGamepad is called with controllingPlayer already pointing at the
                            // pad that pressed Start.
                            TestGamepad();
                            Connexion = true;
                            MenuFont.visible = false;
                            break;
                        }
                    }
                }
            }
            else if (Connexion)
            {
                // Connexion du profil et choix du peripherique de stockage
                ConnexionJoueur(PlayerIndex.One, anciens[0], etats[0], ref Player1, ref P1TestMemoire, ref Guest1, ref goLoadP1, ref namePlayer1, ref imagePlayer1, ref P1profil, ref result1, ref FalseConnect1);
                // Pads two to four take the same step. The ref arguments let one method advance
                // each player's own fields, so all four can progress in the same update.
                ConnexionJoueur(PlayerIndex.Two, anciens[1], etats[1], ref Player2, ref P2TestMemoire, ref Guest2, ref goLoadP2, ref namePlayer2, ref imagePlayer2, ref P2profil, ref result2, ref FalseConnect2);
                ConnexionJoueur(PlayerIndex.Three, anciens[2], etats[2], ref Player3, ref P3TestMemoire, ref Guest3, ref goLoadP3, ref namePlayer3, ref imagePlayer3, ref P3profil, ref result3, ref FalseConnect3);
                ConnexionJoueur(PlayerIndex.Four, anciens[3], etats[3], ref Player4, ref P4TestMemoire, ref Guest4, ref goLoadP4, ref namePlayer4, ref imagePlayer4, ref P4profil, ref result4, ref FalseConnect4);
            }
            else if (DecoMU)
            {
                // Peripherique retire: A pour en choisir un autre, B pour continuer sans sauvegarder
                if (MenuFont.visible && Appui(ancien, etat, Buttons.A))
                {
                    soundBank.PlayCue("menu");
                    // Only players whose MemoDevice flag is false are touched. A sets their
                    // PnTestMemoire back to 1 and raises TestDevice so a device is chosen again.
                    if (!MemoDevice1) P1TestMemoire = 1;
                    if (!MemoDevice2) P2TestMemoire = 1;
                    if (!MemoDevice3) P3TestMemoire = 1;
                    if (!MemoDevice4) P4TestMemoire = 1;
                    TestDevice = true;
                }
                else if (MenuFont.visible && Appui(ancien, etat, Buttons.B))
                {
                    soundBank.PlayCue("menu");
                    // B sets those players' PnTestMemoire to 0 and marks all four MemoDevice flags
                    // true, which satisfies the check below in this same update.
                    if (!MemoDevice1) P1TestMemoire = 0;
                    if (!MemoDevice2) P2TestMemoire = 0;
                    if (!MemoDevice3) P3TestMemoire = 0;
                    if (!MemoDevice4) P4TestMemoire = 0;
                    MemoDevice1 = MemoDevice2 = MemoDevice3 = MemoDevice4 = true;
                }
                // The screen closes only when all four flags are true; if a game was running
                // unpaused, it goes straight into the pause screen.
                if (MemoDevice1 && MemoDevice2 && MemoDevice3 && MemoDevice4)
                {
                    TestDevice = false;
                    DecoMU = false;
                    MenuFont.visible = false;
                    if (goPlay && !PauseActive && !Perdu)
                        EntrePause();
                }
            }
            else if (goPlay && !PauseActive && !Perdu)
            {
                // En jeu: Start sur la manette d'un joueur de la partie met le jeu en pause
                bool[] actifs = { activePlayer1, activePlayer2, activePlayer3, activePlayer4 };
                // Only pads of players in the game can pause, and not while startFont or vueLevel
                // are alive; the pad that paused takes control of the pause menu.
                for (int i = 0; i < 4; i++)
                {
                    if (actifs[i] && !startFont.alive && !vueLevel.alive && Appui(anciens[i], etats[i], Buttons.Start))
                    {
                        soundBank.PlayCue("menu");
                        controllingPlayer = (PlayerIndex)i;
                        EntrePause();
                        break;
                    }
                }
            }
            else if (Perdu)
            {
                InputPerdu(ancien, etat);
            }
            else if (MenuFont.visible)
            {
                // Rejoint runs every update on the main menu; when another pad joins, it returns
                // true and the controlling pad's input is ignored this update.
                if (Principal && !Rejoint(anciens, etats))
                {
                    // Menu principal: le bouton A tourne sur le cercle
                    if (Horizontal(ancien, etat) != 0)
                    {
                        // The six entries wrap by adding 6 before % 6, which keeps the index
                        // non-negative: from 0 with -1, (0 - 1 + 6) % 6 = 5.
                        changeMenuP = (changeMenuP + Horizontal(ancien, etat) + 6) % 6;
                        MenuBoutA.position = Cercle(changeMenuP);
                    }
                    else if (Appui(ancien, etat, Buttons.A))
                    {
                        soundBank.PlayCue("menu");
                        // Entry 0 is play, 1 options, 2 how to play, 3 medals, 4 stats, and 5
                        // falls to the else branch for credits.
                        if (changeMenuP == 0)
                        {
                            OptionJeu = true;
                            // With more than one player in the session, play opens the player
                            // choice first; a lone player goes straight to the mode options.
                            ChoixJoueur = totalPlayer > 1;
                            choixJeu = 0;
                            AfficheOptionJeu();
                        }
                        else if (changeMenuP == 1)
                        {
                            EntreOption();
                        }
                        else if (changeMenuP == 2)
                        {
                            HowTo = true;
                            HTPbase = true;
                            changeHTP = 0;
                            MenuBoutA.position = cercle1;
                        }
                        else if (changeMenuP == 3)
                        {
                            Medaille = true;
                            AfficheMedaille();
                        }
                        else if (changeMenuP == 4)
                        {
                            menuStat = true;
                            AfficheStat();
                        }
                        else
                        {
                            Credit = true;
                        }
                        // Every entry leaves the main menu and hides MenuFont.
                        Principal = false;
                        MenuFont.visible = false;
                    }
                }
                else if (OptionJeu && ChoixJoueur)
                {
                    // Choix des joueurs: A sur sa manette pour jouer, B pour se retirer, Start pour continuer
                    bool aucun = !MultiP1 && !MultiP2 && !MultiP3 && !MultiP4;
                    // aucun is computed before these calls. So B exits only when nobody was
                    // selected at the start of the update, and a B that removes the last player
                    // does not also leave the screen.
                    ChoixJoueurMulti(anciens[0], etats[0], Player1, ref MultiP1, ref NameJoueur1, namePlayer1, Connection1, ref boujImageP1, new Vector2(centre.X - 240, centre.Y - 170), baseImageP1);
                    ChoixJoueurMulti(anciens[1], etats[1], Player2, ref MultiP2, ref NameJoueur2, namePlayer2, Connection2, ref boujImageP2, new Vector2(centre.X + 240, centre.Y - 170), baseImageP2);
                    ChoixJoueurMulti(anciens[2], etats[2], Player3, ref MultiP3, ref NameJoueur3, namePlayer3, Connection3, ref boujImageP3, new Vector2(centre.X - 240, centre.Y + 170), baseImageP3);
                    ChoixJoueurMulti(anciens[3], etats[3], Player4, ref MultiP4, ref NameJoueur4, namePlayer4, Connection4, ref boujImageP4, new Vector2(centre.X + 240, centre.Y + 170), baseImageP4);
                    // Only Start from the controlling pad continues, and only once at least one
                    // player is selected.
                    if (Appui(ancien, etat, Buttons.Start) && (MultiP1 || MultiP2 || MultiP3 || MultiP4))
                    {
                        soundBank.PlayCue("menu");
                        ChoixJoueur = false;
                        choixJeu = 0;
                        AfficheOptionJeu();
                        MenuFont.visible = false;
                    }
                    else if (Appui(ancien, etat, Buttons.B) && aucun)
                        RetourMenu();
                }
                else if (OptionJeu && !ChoixJoueur)
                {
                    InputOptionJeu(ancien, etat);
                }
                else if (Pause)
                {
                    // Pause: A ou Start reprend, B pour quitter, X les options, Y comment jouer
                    bool choix = true;
                    // EntrePause sets Deconect, so A or Start cannot resume until it is false
                    // again; B, X and Y still work meanwhile.
                    if ((Appui(ancien, etat, Buttons.A) || Appui(ancien, etat, Buttons.Start)) && !Deconect)
                    {
                        PauseActive = false;
                        SlowPause = 10;
                    }
                    else if (Appui(ancien, etat, Buttons.B))
                        StopJeu = true;
                    else if (Appui(ancien, etat, Buttons.X))
                        EntreOption();
                    else if (Appui(ancien, etat, Buttons.Y))
                    {
                        HowTo = true;
                        HTPbase = true;
                        changeHTP = 0;
                        MenuBoutA.position = cercle1;
                    }
                    else
                        choix = false;
                    // choix is true for every handled button, so the menu sound and hiding the
                    // pause menu happen once; with no new press nothing changes.
                    if (choix)
                    {
                        soundBank.PlayCue("menu");
                        Pause = false;
                        MenuFont.visible = false;
                    }
                }
                else if (StopJeu)
                {
                    // Confirmation: A quitte la partie, B revient a la pause
                    if (Appui(ancien, etat, Buttons.A))
                    {
                        soundBank.PlayCue("menu");
                        // A leaves the game through QuitteJeu and returns to the main menu; B
                        // instead goes back to the pause screen.
                        StopJeu = false;
                        QuitteJeu();
                    }
                    else if (Appui(ancien, etat, Buttons.B))
                    {
                        StopJeu = false;
                        Pause = true;
                        MenuFont.visible = false;
                    }
                }
                else if (Option)
                    InputOption(ancien, etat);
                else if (HowTo)
                    InputHTP(ancien, etat);
                else if (Medaille)
                    InputMedaille(ancien, etat);
                else if (menuStat)
                    InputStat(ancien, etat);
                else if ((Credit || OptionJeu) && Appui(ancien, etat, Buttons.B))
                    RetourMenu();
            }

            // Saved after every branch, including those that changed controllingPlayer, so the
            // next update's edge detection is correct for all four pads.
            oldState1 = etats[0];
            oldState2 = etats[1];
            oldState3 = etats[2];
            oldState4 = etats[3];
        }

        // Start sur une autre manette connectee au menu principal: ce joueur rejoint la session
        bool Rejoint(GamePadState[] anciens, GamePadState[] etats)
        {
            // A value of 4 is what a cancelled connection sets in ConnexionJoueur, and only such a
            // pad can join from the main menu.
            float[] players = { Player1, Player2, Player3, Player4 };
            for (int i = 0; i < 4; i++)
            {
                // Only the first matching pad joins this update, and returning true makes the main
                // menu skip its own input.
                if (players[i] == 4 && etats[i].IsConnected && Appui(anciens[i], etats[i], Buttons.Start))
                {
                    // la main ne passe a ce joueur qu'une fois entre dans la session (ConnexionJoueur)
                    PlayerIndex main = controllingPlayer;
                    // TestGamepad runs with the joining pad as controllingPlayer, and the previous
                    // value is then put back.
                    controllingPlayer = (PlayerIndex)i;
                    TestGamepad();
                    controllingPlayer = main;
                    Connexion = true;
                    Principal = false;
                    MenuFont.visible = false;
                    return true;
                }
            }
            return false;
        }

        // Un joueur de la session (PlayerN == 3) choisit de jouer (A) ou se retire (B)
        void ChoixJoueurMulti(GamePadState ancien, GamePadState etat, float player, ref bool multi, ref string nomJeu, string name, GameObject connection,
            ref Vector2 image, Vector2 place, Vector2 coin)
        {
            // Pads whose player is not in the session (value 3) are ignored.
            if (player != 3)
                return;
            // A adds the player: the name is shown, the connection sprite goes to full alpha and
            // the picture moves to place. B undoes this, dimming the sprite to 0.3 and returning
            // the picture to coin. A repeated A has no effect.
            if (!multi && Appui(ancien, etat, Buttons.A))
            {
                soundBank.PlayCue("menu");
                multi = true;
                nomJeu = name;
                connection.Alpha = 1;
                image = place;
            }
            else if (multi && Appui(ancien, etat, Buttons.B))
            {
                multi = false;
                nomJeu = "";
                connection.Alpha = 0.3f;
                image = coin;
            }
        }

        // Retour au menu principal, ou a la pause pendant une partie
        void RetourMenu()
        {
            // Every submenu flag is cleared, so the chain in UpdateInput falls through to Pause or
            // Principal.
            Option = false;
            HowTo = false;
            HTPbase = false;
            Medaille = false;
            menuStat = false;
            Credit = false;
            OptionJeu = false;
            ChoixJoueur = false;
            // PauseActive means a game is under way, so control returns to the pause menu;
            // otherwise it returns to the main menu.
            if (PauseActive)
                Pause = true;
            else
                Principal = true;
            // The cursor goes back to the circle of the current main menu entry.
            MenuBoutA.position = Cercle(changeMenuP);
            MenuFont.visible = false;
        }

        // Choix du mode, de la difficulte et du style (choixJeu: 0 mode, 1 difficulte, 2 style); A lance la partie
        void InputOptionJeu(GamePadState ancien, GamePadState etat)
        {
            if (Horizontal(ancien, etat) != 0)
            {
                // The three columns wrap: from 2 with +1, (2 + 1 + 3) % 3 = 0.
                choixJeu = (choixJeu + Horizontal(ancien, etat) + 3) % 3;
                AfficheOptionJeu();
            }
            else if (Vertical(ancien, etat) != 0)
            {
                // The mode toggles between 0 and 1 whatever the direction. Difficulty cycles over
                // four values only in mode 0, style cycles over three, and up adds 1.
                if (choixJeu == 0)
                    changeMode = 1 - changeMode;
                else if (choixJeu == 1 && changeMode == 0)
                    changeDifficult = (changeDifficult + Vertical(ancien, etat) + 4) % 4;
                else if (choixJeu == 2)
                    changeStyle = (changeStyle + Vertical(ancien, etat) + 3) % 3;
                AfficheOptionJeu();
            }
            else if (Appui(ancien, etat, Buttons.B) && totalPlayer > 1)
            {
                // With several players in the session, B returns to the player choice; a lone
                // player goes back to the main menu.
                ChoixJoueur = true;
                MenuFont.visible = false;
            }
            else if (Appui(ancien, etat, Buttons.B))
                RetourMenu();
            else if (Appui(ancien, etat, Buttons.A))
            {
                soundBank.PlayCue("menu");
                // seul, le joueur qui a la main; a plusieurs, ceux qui ont choisi de jouer, chacun sur son couloir
                bool seul = totalPlayer <= 1;
                // A lone player makes only the controlling pad active. Otherwise the selections
                // decide: MultiP2 and MultiP4 set make players 2 and 4 active.
                activePlayer1 = seul ? controllingPlayer == PlayerIndex.One : MultiP1;
                activePlayer2 = seul ? controllingPlayer == PlayerIndex.Two : MultiP2;
                activePlayer3 = seul ? controllingPlayer == PlayerIndex.Three : MultiP3;
                activePlayer4 = seul ? controllingPlayer == PlayerIndex.Four : MultiP4;
                // Active names are compacted in pad order. With players 2 and 4 active,
                // vueMultinameP1 is namePlayer2, vueMultinameP2 is namePlayer4, and the rest are
                // empty.
                string[] noms = { activePlayer1 ? namePlayer1 : null, activePlayer2 ? namePlayer2 : null, activePlayer3 ? namePlayer3 : null, activePlayer4 ? namePlayer4 : null };
                noms = Array.FindAll(noms, nom => nom != null);
                // NbPlayer is the number of names kept, and multiplayer is true from two up.
                NbPlayer = noms.Length;
                multiplayer = NbPlayer > 1;
                vueMultinameP1 = NbPlayer > 0 ? noms[0] : "";
                vueMultinameP2 = NbPlayer > 1 ? noms[1] : "";
                vueMultinameP3 = NbPlayer > 2 ? noms[2] : "";
                vueMultinameP4 = NbPlayer > 3 ? noms[3] : "";
                // Player pictures return to their base corners for the game.
                boujImageP1 = baseImageP1;
                boujImageP2 = baseImageP2;
                boujImageP3 = baseImageP3;
                boujImageP4 = baseImageP4;
                CouleurName = Color.White;
                AlphaName = 1;
                OptionJeu = false;
                goPlay = true;
                resetGame = true;
                MenuFont.visible = false;
            }
        }

        /// <summary>
        /// Loads the three option textures for the current mode, difficulty and style, then shows
        /// the selected column at full alpha and the others at 0.4. changeDifficult must stay in
        /// 0-3 and changeStyle in 0-2, as InputOptionJeu's modulo keeps them, because both index
        /// the name arrays.
        /// </summary>
        void AfficheOptionJeu()
        {
            string[] difficultes = { "facile", "normal", "expert", "legend" };
            string[] styles = { "classique", "canon", "memoire" };
            JeuOptionMode = Content.Load<Texture2D>(changeMode == 0 ? "Sprites/Menu/OptionJeu_arcade" : "Sprites/Menu/OptionJeu_survie");
            JeuOptionDifficult = Content.Load<Texture2D>("Sprites/Menu/OptionJeu_" + (changeMode == 0 ? difficultes[(int)changeDifficult] : "niveau_survie"));
            JeuOptionStyle = Content.Load<Texture2D>("Sprites/Menu/OptionJeu_" + styles[(int)changeStyle]);
            vueJeuMode.frameY = (int)changeMode;
            // In mode 1 the difficulty strip uses frame 4, the row after the four arcade
            // difficulties, matching the survival texture loaded above.
            vueJeuDifficult.frameY = changeMode == 0 ? (int)changeDifficult : 4;
            vueJeuStyle.frameY = (int)changeStyle;
            optionjeuMode.Alpha = choixJeu == 0 ? 1 : 0.4f;
            optionjeuDifficult.Alpha = choixJeu == 1 ? 1 : 0.4f;
            optionjeuStyle.Alpha = choixJeu == 2 ? 1 : 0.4f;
        }

        // Entree en pause, comme a la deconnexion d'une manette en jeu
        void EntrePause()
        {
            // The total score sits 98 pixels below the middle of the back buffer and shows
            // maxpoints rounded down.
            totalscore.position.Y = (graphics.PreferredBackBufferHeight / 2) + 98;
            totalscore.score = ((float)Math.Floor(maxpoints));
            totalscore.Alpha = 1;
            aliveMulti = true;
            totalscore.resus = true;
            totalscore.alive = true;
            if (changeMode == 1)
            {
                // In survival mode (changeMode 1), maxTemps is split into minutes and seconds for
                // display; 135 gives Floor(2.25) = 2 and 135 - 120 = 15, shown as 2' 15''.
                maxMinutes = ((float)Math.Floor((double)(maxTemps / 60)));
                maxSecondes = maxTemps - maxMinutes * 60;
                vueTempsJeu = maxMinutes.ToString() + "' " + maxSecondes.ToString() + "''";
            }
            // Pause opens the pause menu and PauseActive marks the game as paused; Deconect blocks
            // resuming with A or Start.
            Deconect = true;
            GuideDeco = true;
            MenuFont.visible = false;
            MenuFont.Alpha = 0;
            Pause = true;
            PauseActive = true;
            imagefont = true;
        }

        // Fin de partie: retour au menu principal
        void QuitteJeu()
        {
            goPlay = false;
            PauseActive = false;
            Principal = true;
            // The cursor and the selected entry reset to the first main menu entry, play.
            MenuBoutA.position = cercle1;
            changeMenuP = 0;
            starfontnum = true;
            MenuFont.visible = false;
        }

        // Partie perdue (ou gagnee): les resultats du joueur, puis A pour le menu, X pour rejouer
        void InputPerdu(GamePadState ancien, GamePadState etat)
        {
            float[] vies = { nbVieP1, nbVieP2, nbVieP3, nbVieP4 };
            bool[] actifs = { activePlayer1, activePlayer2, activePlayer3, activePlayer4 };
            // The stick can browse other players' results only in multiplayer, and only once the
            // results are set up (testPerdu).
            if (multiplayer && testPerdu && Horizontal(ancien, etat) != 0)
            {
                // les resultats d'un autre joueur de la partie
                do
                    JoueurPerdu = (JoueurPerdu + Horizontal(ancien, etat) + 3) % 4 + 1;
                while (!actifs[(int)JoueurPerdu - 1]);
                ResultatsPerdu();
            }
            if (!testPerdu)
            {
                // le joueur concerne: celui qui a perdu ses vies, sinon le premier de la partie
                JoueurPerdu = Array.FindIndex(actifs, a => a) + 1;
                for (int i = 0; i < 4; i++)
                    if (actifs[i] && vies[i] <= 0 && changeStyle != 1)
                    {
                        JoueurPerdu = i + 1;
                        break;
                    }
                ResultatsPerdu();
                EnregistrePartie();
                // maxNiveau 11 shows the win sprite. In trial mode, the demo sprite shows when
                // Rang.frameX equals 5 - changeDifficult in arcade mode, or when maxTemps reaches
                // 120 in survival.
                if (maxNiveau == 11)
                    menuPerdu.sprite = menuPerduWin;
                else if (Guide.IsTrialMode && ((changeMode == 0 && Rang.frameX == 5 - changeDifficult) || (changeMode == 1 && maxTemps >= 120)))
                    menuPerdu.sprite = menuPerduDemo;
                else
                    menuPerdu.sprite = menuPerduLoose;
                // The results stay up for 60 calls before A or X is accepted; tempsPerdu drops by
                // one on each call.
                tempsPerdu = 60;
                testPerdu = true;
                MenuFont.visible = false;
            }
            else if (tempsPerdu > 0)
                tempsPerdu--;
            else if (MenuFont.visible && (Appui(ancien, etat, Buttons.A) || Appui(ancien, etat, Buttons.X)))
            {
                soundBank.PlayCue("menu");
                Perdu = false;
                testPerdu = false;
                // A quits to the main menu. X replays by setting resetGame and leaves goPlay set.
                if (Appui(ancien, etat, Buttons.A))
                    QuitteJeu();
                else
                {
                    resetGame = true;
                    starfontnum = true;
                    MenuFont.visible = false;
                }
            }
        }

        // Les compteurs de la partie (PNSave*) sous les noms que l'ecran de fin affiche (max*)
        void ResultatsPerdu()
        {
            for (int j = 1; j <= 4; j++)
            {
                // Each player's percentages come from counter pairs read by name. For example,
                // P1SaveTouch 30 and P1SaveMiss 10 give P1SavePercentTouch = floor(100 * 30 / 40)
                // = 75.
                Valeur("P" + j + "SavePercentTouch", Pourcent(Valeur("P" + j + "SaveTouch"), Valeur("P" + j + "SaveMiss")));
                Valeur("P" + j + "SavePercentValide", Pourcent(Valeur("P" + j + "SaveValide"), Valeur("P" + j + "SaveErreur")));
            }
            Vector2[] coins = { baseImageP1, baseImageP2, baseImageP3, baseImageP4 };
            string[] noms = { namePlayer1, namePlayer2, namePlayer3, namePlayer4 };
            Vector2 coin = coins[(int)JoueurPerdu - 1];
            VueNamePerdu = noms[(int)JoueurPerdu - 1];
            // The arrow points from the screen centre toward the shown player's corner: Atan2 of
            // the offset, converted to degrees.
            FlechePerdu.rotation = MathHelper.ToDegrees((float)Math.Atan2(coin.Y - centre.Y, coin.X - centre.X));
            BoujPerdu.position = coin;
            // This builds the field prefix, for example "P2Save" when JoueurPerdu is 2, and reads
            // that player's counters into the max* fields.
            string joueur = "P" + JoueurPerdu + "Save";
            maxTouch = Valeur(joueur + "Touch");
            maxMiss = Valeur(joueur + "Miss");
            maxPercentTouch = Valeur(joueur + "PercentTouch");
            maxValide = Valeur(joueur + "Valide");
            maxErreur = Valeur(joueur + "Erreur");
            maxPercentValide = Valeur(joueur + "PercentValide");
            // maxNiveau 11 selects the win screen, so the level shown is capped at 10.
            vuemaxNiveau = Math.Min(maxNiveau, 10);
            maxMinutes = (float)Math.Floor(maxTemps / 60);
            maxSecondes = maxTemps - maxMinutes * 60;
        }

        /// <summary>
        /// Returns the floored share of bon out of bon + mauvais, or 0 when both are 0, which
        /// avoids dividing by zero; 2 and 1 give floor(66.67) = 66.
        /// </summary>
        static float Pourcent(float bon, float mauvais)
        {
            return bon + mauvais > 0 ? (float)Math.Floor(100 * bon / (bon + mauvais)) : 0;
        }

        // Un joueur dont la manette a pressé Start (PlayerN == 0) choisit son peripherique (A) ou annule (B),
        // puis son profil est charge et il entre dans la session (PlayerN == 3)
        void ConnexionJoueur(PlayerIndex index, GamePadState ancien, GamePadState etat, ref float player, ref float testMemoire, ref bool guest, ref bool goLoad,
            ref string name, ref Texture2D image, ref bool profil, ref IAsyncResult result, ref float falseConnect)
        {
            // SignedInGamers returns null for a pad with no signed-in profile, and the A/B step
            // below then does nothing for that pad.
            SignedInGamer gamer = Gamer.SignedInGamers[index];
            // The first step runs only while the player is at 0 and no device choice is pending
            // (testMemoire 0).
            if (player == 0 && testMemoire == 0 && gamer != null)
            {
                if (Appui(ancien, etat, Buttons.A))
                {
                    soundBank.PlayCue("menu");
                    // Guests skip device selection and go straight to loading. Other profiles set
                    // testMemoire to 1 and raise TestDevice.
                    guest = gamer.IsGuest;
                    if (guest)
                    {
                        player = 2;
                        goLoad = true;
                    }
                    else
                    {
                        testMemoire = 1;
                        TestDevice = true;
                    }
                }
                else if (Appui(ancien, etat, Buttons.B))
                {
                    // comme l'annulation du choix du peripherique dans TestMemoire
                    if (StartJeu == false)
                    {
                        // Before any player has entered, cancelling sets the start page alpha to
                        // 0, so its Start check waits until the page is back at 1; later,
                        // cancelling returns to the main menu.
                        pageStart.Alpha = 0;
                        Connexion = false;
                        TestDevice = false;
                        TestDebut = false;
                    }
                    else
                    {
                        Connexion = false;
                        Principal = true;
                        MenuFont.visible = false;
                        MenuBoutA.position = Cercle(changeMenuP);
                        PlayerProfil = true;
                    }
                    // Cancelling leaves the player at 4 and clears the load state, so this pad can
                    // join again later through Rejoint.
                    player = 4;
                    profil = false;
                    result = null;
                    falseConnect = 0;
                    testMemoire = 0;
                }
            }
            else if (player == 0 && testMemoire == 2)
            {
                // peripherique choisi: chargement du profil
                player = 2;
                // In trial mode goLoad is set here, so the profile step below runs in this same
                // call.
                GameLoadRequested = true;
                Chargement();
                if (Guide.IsTrialMode)
                    goLoad = true;
            }

            // In the full version, non-guest profiles copy the saved profile for pad number index
            // + 1. Volumes come from fields such as P1volEffect, divided by 10.
            if (player == 2 && goLoad)
            {
                goLoad = false;
                if (!Guide.IsTrialMode && !guest)
                    CopieProfil((int)index + 1, true);
                effectVolume = Valeur("P" + ((int)index + 1) + "volEffect") / 10;
                musicVolume = Valeur("P" + ((int)index + 1) + "volMusic") / 10;
                name = gamer.Gamertag;
                image = gamer.GetProfile().GamerPicture;
                player = 3;
                controllingPlayer = index;
                // totalPlayer counts players who reached 3. The joining pad takes control and the
                // main menu is shown.
                totalPlayer++;
                StartJeu = true;
                PlayerProfil = true;
                Connexion = false;
                Principal = true;
                MenuBoutA.position = Cercle(changeMenuP);
                MenuFont.visible = false;
            }
        }

        // Les menus se lisent au D-pad ou au stick gauche
        static bool Appui(GamePadState ancien, GamePadState etat, Buttons bouton)
        {
            // True only in the update where the button goes from up to down; holding it gives one
            // press.
            return ancien.IsButtonUp(bouton) && etat.IsButtonDown(bouton);
        }

        /// <summary>
        /// Returns -1 for left, 1 for right and 0 otherwise, with left tested first. The stick
        /// counts once when it crosses 0.5, like a button edge: X going from 0.3 to 0.6 gives 1,
        /// and 0.6 to 0.8 gives 0.
        /// </summary>
        static float Horizontal(GamePadState ancien, GamePadState etat)
        {
            if (Appui(ancien, etat, Buttons.DPadLeft) || (ancien.ThumbSticks.Left.X > -0.5f && etat.ThumbSticks.Left.X <= -0.5f))
                return -1;
            if (Appui(ancien, etat, Buttons.DPadRight) || (ancien.ThumbSticks.Left.X < 0.5f && etat.ThumbSticks.Left.X >= 0.5f))
                return 1;
            return 0;
        }

        /// <summary>
        /// Same as Horizontal on the vertical axis: down gives -1 and up gives 1, so callers that
        /// add this value increase it on up.
        /// </summary>
        static float Vertical(GamePadState ancien, GamePadState etat)
        {
            if (Appui(ancien, etat, Buttons.DPadDown) || (ancien.ThumbSticks.Left.Y > -0.5f && etat.ThumbSticks.Left.Y <= -0.5f))
                return -1;
            if (Appui(ancien, etat, Buttons.DPadUp) || (ancien.ThumbSticks.Left.Y < 0.5f && etat.ThumbSticks.Left.Y >= 0.5f))
                return 1;
            return 0;
        }

        /// <summary>
        /// Maps a main menu index to one of eight circle positions; the float is truncated and must
        /// be 0-7, and the main menu uses 0-5.
        /// </summary>
        Vector2 Cercle(float numero)
        {
            Vector2[] cercle = { cercle1, cercle2, cercle3, cercle4, cercle5, cercle6, cercle7, cercle8 };
            return cercle[(int)numero];
        }

        // Les champs de chaque joueur (P1.., P2..) se lisent par leur nom
        static FieldInfo Champ(string nom)
        {
            // Looks up a private instance field of Version_3 by name. GetField returns null for a
            // name that does not exist, and Valeur then throws NullReferenceException.
            return typeof(Version_3).GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        float Valeur(string nom)
        {
            // This is an unboxing cast, so the field must be declared float, or
            // InvalidCastException is thrown.
            return (float)Champ(nom).GetValue(this);
        }

        void Valeur(string nom, float valeur)
        {
            // The named field must be able to take a float value.
            Champ(nom).SetValue(this, valeur);
        }

        #endregion

        #region Langue

        // Textures des menus dans la langue choisie (Langue: 0 francais, 1 anglais)
        Texture2D Traduction(string francais, string anglais)
        {
            // Langue 0 loads the French asset, and any other value loads the English one.
            return Content.Load<Texture2D>(Langue == 0 ? francais : anglais);
        }

        void ChangeLangue()
        {
            // Runs once Langue is set, as the language screen does, and reassigns every localized
            // texture field and sprite. Some pairs share one texture, such as vueJeuMode and
            // vueStatMode.
            fontPrincipal = Traduction("Sprites/Menu/Francais/menu_principal", "Sprites/Menu/Anglais/menu_principal_ang");
            fontOption = Traduction("Sprites/Menu/Francais/menu_option", "Sprites/Menu/Anglais/menu_option_ang");
            fontDifficult = Traduction("Sprites/Menu/Francais/menu_difficult", "Sprites/Menu/Anglais/menu_difficult_ang");
            fontStop = Traduction("Sprites/Menu/Francais/menu_stop", "Sprites/Menu/Anglais/menu_stop_ang");
            fontPause = Traduction("Sprites/Menu/Francais/menu_pause", "Sprites/Menu/Anglais/menu_pause_ang");
            fontPerdu = Traduction("Sprites/Menu/Francais/menu_perdu", "Sprites/Menu/Anglais/menu_perdu_ang");
            fontHTP = Traduction("Sprites/Menu/Francais/menu_HTP", "Sprites/Menu/Anglais/menu_HTP_ang");
            fontPlay = Traduction("Sprites/Menu/Francais/menu_play", "Sprites/Menu/Anglais/menu_play_ang");
            fontBonus = Traduction("Sprites/Menu/Francais/menu_bonus", "Sprites/Menu/Anglais/menu_bonus_ang");
            fontMalus = Traduction("Sprites/Menu/Francais/menu_malus", "Sprites/Menu/Anglais/menu_malus_ang");
            fontMedaille = Traduction("Sprites/Menu/Francais/menu_medaille", "Sprites/Menu/Anglais/menu_medaille_ang");
            fontCredit = Traduction("Sprites/Menu/Francais/menu_credit", "Sprites/Menu/Anglais/menu_credit_ang");
            fontConnexion = Traduction("Sprites/Menu/Francais/menu_connexion", "Sprites/Menu/Anglais/menu_connexion_ang");
            fontMulti = Traduction("Sprites/Menu/Francais/menu_multijoueurs", "Sprites/Menu/Anglais/menu_multijoueurs_ang");
            fontMU = Traduction("Sprites/Menu/Francais/menu_MU", "Sprites/Menu/Anglais/menu_MU_ang");
            menuOption.sprite = Traduction("Sprites/Menu/Francais/menu_option_memoire", "Sprites/Menu/Anglais/menu_option_memoire_ang");
            menuPerduWin = Traduction("Sprites/Menu/Francais/menu_perdu_win", "Sprites/Menu/Anglais/menu_perdu_win_ang");
            menuPerduLoose = Traduction("Sprites/Menu/Francais/menu_perdu_loose", "Sprites/Menu/Anglais/menu_perdu_loose_ang");
            menuPerduDemo = Traduction("Sprites/Menu/Francais/menu_perdu_demo", "Sprites/Menu/Anglais/menu_perdu_demo_ang");
            OptionLangue.sprite = Traduction("Sprites/Menu/Option_Langue_Francais", "Sprites/Menu/Option_Langue_Anglais");
            pressStart.sprite = Traduction("Sprites/Menu/Francais/press_Start_fr", "Sprites/Menu/Anglais/press_Start");
            DemoSave.sprite = Traduction("Sprites/Menu/Francais/DemoSave", "Sprites/Menu/Anglais/DemoSave_ang");
            Acheter.sprite = Traduction("Sprites/Menu/Francais/Acheter", "Sprites/Menu/Anglais/acheter_ang");
            vueLevel.sprite = Traduction("Sprites/Menu/Francais/niveaux", "Sprites/Menu/Anglais/niveaux_ang");
            tableauStat.sprite = Traduction("Sprites/Menu/Francais/stats", "Sprites/Menu/Anglais/stats_ang");
            tableauNiveau.sprite = Traduction("Sprites/Menu/Francais/stats_Niveau", "Sprites/Menu/Anglais/stats_Niveau");
            vueJeuMode.sprite = vueStatMode.sprite = Traduction("Sprites/Menu/Francais/choix_mode", "Sprites/Menu/Anglais/choix_mode_ang");
            vueJeuDifficult.sprite = vueStatDifficult.sprite = Traduction("Sprites/Menu/Francais/choix_niveaux", "Sprites/Menu/Anglais/choix_niveaux_ang");
            vueJeuStyle.sprite = vueStatStyle.sprite = Traduction("Sprites/Menu/Francais/choix_style", "Sprites/Menu/Anglais/choix_style_ang");
            ConnectPlayer1.sprite = Traduction("Sprites/Menu/Francais/joueur1", "Sprites/Menu/Anglais/joueur1_ang");
            ConnectPlayer2.sprite = Traduction("Sprites/Menu/Francais/joueur2", "Sprites/Menu/Anglais/joueur2_ang");
            ConnectPlayer3.sprite = Traduction("Sprites/Menu/Francais/joueur3", "Sprites/Menu/Anglais/joueur3_ang");
            ConnectPlayer4.sprite = Traduction("Sprites/Menu/Francais/joueur4", "Sprites/Menu/Anglais/joueur4_ang");
            HTPplayCouleur = Traduction("Sprites/Menu/Francais/Gameplay/couleur", "Sprites/Menu/Anglais/Gameplay/couleur_ang");
            HTPplayJoueur = Traduction("Sprites/Menu/Francais/Gameplay/joueur", "Sprites/Menu/Anglais/Gameplay/joueur_ang");
            HTPplayManette = Traduction("Sprites/Menu/Francais/Gameplay/manette", "Sprites/Menu/Anglais/Gameplay/manette_ang");
            HTPplayConnexion = Traduction("Sprites/Menu/Francais/Gameplay/connection", "Sprites/Menu/Anglais/Gameplay/connection_ang");
            HTPplayNiveau = Traduction("Sprites/Menu/Francais/Gameplay/niveau", "Sprites/Menu/Anglais/Gameplay/niveau_ang");
            HTPplayScore = Traduction("Sprites/Menu/Francais/Gameplay/score", "Sprites/Menu/Anglais/Gameplay/score_ang");
            HTPmodeClassic = Traduction("Sprites/Menu/Francais/GameMode/HTPclassic", "Sprites/Menu/Anglais/GameMode/HTPclassic_ang");
            HTPmodeCanon = Traduction("Sprites/Menu/Francais/GameMode/HTPcanon", "Sprites/Menu/Anglais/GameMode/HTPcanon_ang");
            HTPmodeMemoire = Traduction("Sprites/Menu/Francais/GameMode/HTPmemoire", "Sprites/Menu/Anglais/GameMode/HTPmemoire_ang");
            HTPmodeSurvie = Traduction("Sprites/Menu/Francais/GameMode/HTPsurvie", "Sprites/Menu/Anglais/GameMode/HTPsurvie_ang");
            expliMedalN = Traduction("Sprites/Menu/Medailles/fini_normal", "Sprites/Menu/Medailles/fini_normal_ang");
            expliMedalE = Traduction("Sprites/Menu/Medailles/fini_expert", "Sprites/Menu/Medailles/fini_expert_ang");
            expliMedalL = Traduction("Sprites/Menu/Medailles/fini_legend", "Sprites/Menu/Medailles/fini_legend_ang");
            expliMedalS = Traduction("Sprites/Menu/Medailles/survie_temps", "Sprites/Menu/Medailles/survie_temps_ang");
            expliMedalPlay = Traduction("Sprites/Menu/Medailles/jouer", "Sprites/Menu/Medailles/jouer_ang");
            expliMedalMult = Traduction("Sprites/Menu/Medailles/multiplicateur", "Sprites/Menu/Medailles/multiplicateur_ang");
            expliMedalGood = Traduction("Sprites/Menu/Medailles/valide", "Sprites/Menu/Medailles/valide_ang");
            expliMedalTemps = Traduction("Sprites/Menu/Medailles/temps", "Sprites/Menu/Medailles/temps_ang");
        }

        #endregion
    }
}
