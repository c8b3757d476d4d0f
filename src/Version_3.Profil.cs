/*
 * Moves each player's record between per-player fields named P<n>… and the shared Save… fields,
 * and updates those records when a game ends. EnregistrePartie builds the game key with Cle and
 * writes best results, running totals and medals into each qualifying player's fields. It then
 * calls SauveProfil, which copies that player's fields into the Save fields through CopieProfil
 * and hands them to SaveGameData with that player's storage device. The Save side is reached by
 * reflection on field names assembled from the name tables; loading runs the same copy the other
 * way.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        #region Profil

        // Les fiches des joueurs: PN<stat><cle> <-> Save<stat><cle>, les totaux, les medailles et les options
        static readonly string[] StatsProfil = { "Score", "Niveau", "Touch", "Miss", "PercentTouch", "Valide", "Erreur", "PercentValide", "Suite", "Mult" };
        /// <summary>
        /// Thirty keys: the fifteen solo keys Cle can return, then the same fifteen with the M
        /// prefix of a multiplayer game.
        /// </summary>
        static readonly string[] ClesProfil = { "CF", "CN", "CE", "CL", "CaF", "CaN", "CaE", "CaL", "MF", "MN", "ME", "ML", "SC", "SCa", "SM",
            "MCF", "MCN", "MCE", "MCL", "MCaF", "MCaN", "MCaE", "MCaL", "MMF", "MMN", "MME", "MML", "MSC", "MSCa", "MSM" };
        static readonly string[] TotauxProfil = { "Play", "Touch", "Miss", "PercentTouch", "Good", "Bad", "PercentGood", "Suite", "Mult", "Temps" };
        /// <summary>
        /// Only keys without the F difficulty, matching the medal rule in EnregistrePartie that
        /// needs changeDifficult above 0; no M keys, since the medal key is built with multi false.
        /// </summary>
        static readonly string[] MedaillesProfil = { "CN", "CE", "CL", "CaN", "CaE", "CaL", "MN", "ME", "ML", "SC", "SCa", "SM" };
        /// <summary>
        /// Each row pairs the player-side name with a different Save-side name, e.g. P1OptionRed
        /// &lt;-&gt; SaveRed.
        /// </summary>
        static readonly string[,] OptionsProfil = { { "OptionRed", "Red" }, { "OptionGreen", "Green" }, { "OptionBlue", "Blue" },
            { "volEffect", "Effect" }, { "volMusic", "Music" }, { "typeEnemis", "Type" }, { "vitJoueur", "Vit" } };

        // charge: ce que GetGameData a lu (Save*) va dans la fiche du joueur; sinon la fiche va dans Save* pour SaveGameData
        void CopieProfil(float joueur, bool charge)
        {
            // Per player this copies 10 × 30 stat fields plus 10 totals, 12 medals and 7 options,
            // 329 in all; e.g. player 2, Score, CF gives P2ScoreCF <-> SaveScoreCF.
            foreach (string stat in StatsProfil)
                foreach (string cle in ClesProfil)
                    CopieChamp("P" + joueur + stat + cle, "Save" + stat + cle, charge);
            foreach (string total in TotauxProfil)
                CopieChamp("P" + joueur + "Total" + total, "SaveTotal" + total, charge);
            foreach (string medaille in MedaillesProfil)
                CopieChamp("P" + joueur + "Medal" + medaille, "SaveMedal" + medaille, charge);
            for (int i = 0; i < OptionsProfil.GetLength(0); i++)
                CopieChamp("P" + joueur + OptionsProfil[i, 0], "Save" + OptionsProfil[i, 1], charge);
        }

        void CopieChamp(string fiche, string save, bool charge)
        {
            // The Save side is a real field of this class; the (int) unboxing of GetValue throws
            // InvalidCastException if that field is not an int.
            FieldInfo champ = Champ(save);
            if (charge)
                Valeur(fiche, (int)champ.GetValue(this));
            else
                champ.SetValue(this, (int)Valeur(fiche));
        }

        // Cle de la partie jouee: [M multijoueur] + style C/Ca/M + difficulte F/N/E/L, ou S + style en survie
        static string Cle(bool multi, float mode, float style, float difficult)
        {
            string[] styles = { "C", "Ca", "M" };
            string[] difficultes = { "F", "N", "E", "L" };
            // Example: solo, mode 0, style 1, difficulty 2 gives CaE; multiplayer survival with
            // style 2 gives MSM. After truncation, style must be 0 to 2 and difficulty 0 to 3, or
            // the array index throws.
            return (multi ? "M" : "") + (mode == 1 ? "S" + styles[(int)style] : styles[(int)style] + difficultes[(int)difficult]);
        }

        // Fin de partie: le resultat de chaque joueur de la partie va dans sa fiche, puis sa fiche est sauvegardee
        void EnregistrePartie()
        {
            float[] players = { Player1, Player2, Player3, Player4 };
            bool[] actifs = { activePlayer1, activePlayer2, activePlayer3, activePlayer4 };
            string cle = Cle(multiplayer, changeMode, changeStyle, changeDifficult);
            SaveScore = true;
            for (int i = 0; i < 4; i++)
            {
                // Only active players whose value equals 3 are recorded.
                if (players[i] != 3 || !actifs[i])
                    continue;
                string joueur = "P" + (i + 1);
                string partie = joueur + "Save";
                // A tie with the stored best also replaces the record, so the per-game stats
                // follow the latest equal score.
                if (maxScore >= Valeur(joueur + "Score" + cle))
                {
                    Valeur(joueur + "Score" + cle, maxScore);
                    // Survival stores the time reached; other modes store the level capped at 10.
                    Valeur(joueur + "Niveau" + cle, changeMode == 1 ? maxTemps : Math.Min(maxNiveau, 10));
                    foreach (string stat in new[] { "Touch", "Miss", "PercentTouch", "Valide", "Erreur", "PercentValide", "Suite" })
                        Valeur(joueur + stat + cle, Valeur(partie + stat));
                    Valeur(joueur + "Mult" + cle, maxMult);
                }
                Valeur(joueur + "TotalPlay", Valeur(joueur + "TotalPlay") + 1);
                Valeur(joueur + "TotalTouch", Valeur(joueur + "TotalTouch") + Valeur(partie + "Touch"));
                Valeur(joueur + "TotalMiss", Valeur(joueur + "TotalMiss") + Valeur(partie + "Miss"));
                Valeur(joueur + "TotalGood", Valeur(joueur + "TotalGood") + Valeur(partie + "Valide"));
                Valeur(joueur + "TotalBad", Valeur(joueur + "TotalBad") + Valeur(partie + "Erreur"));
                // Percentages are recomputed from the running totals updated just above, so these
                // lines must stay after the sums.
                Valeur(joueur + "TotalPercentTouch", Pourcent(Valeur(joueur + "TotalTouch"), Valeur(joueur + "TotalMiss")));
                Valeur(joueur + "TotalPercentGood", Pourcent(Valeur(joueur + "TotalGood"), Valeur(joueur + "TotalBad")));
                // Streak and multiplier keep the best ever value, not a sum.
                Valeur(joueur + "TotalSuite", Math.Max(Valeur(joueur + "TotalSuite"), Valeur(partie + "Suite")));
                Valeur(joueur + "TotalMult", Math.Max(Valeur(joueur + "TotalMult"), maxMult));
                Valeur(joueur + "TotalTemps", Valeur(joueur + "TotalTemps") + maxTotalTemps);
                // medailles: le jeu fini en normal, expert ou legende, ou cinq minutes de survie
                if ((changeMode == 0 && maxNiveau == 11 && changeDifficult > 0) || (changeMode == 1 && maxTemps >= 300))
                    Valeur(joueur + "Medal" + Cle(false, changeMode, changeStyle, changeDifficult), 1);

                // Saving happens inside the loop because the shared Save fields and device hold
                // only one player at a time.
                SauveProfil(i + 1, true);
            }
            SaveScore = false;
        }

        // La fiche du joueur (1 a 4) va dans son peripherique: jamais en demo, ni pour un invite ou sans peripherique
        void SauveProfil(int joueur, bool finPartie)
        {
            bool[] guests = { Guest1, Guest2, Guest3, Guest4 };
            float[] memoires = { P1TestMemoire, P2TestMemoire, P3TestMemoire, P4TestMemoire };
            StorageDevice[] devices = { device1, device2, device3, device4 };
            // The player number must be 1 to 4; a memory test value other than 2 skips the save.
            if (Guide.IsTrialMode || guests[joueur - 1] || memoires[joueur - 1] != 2)
                return;
            if (finPartie)
            {
                // Only end-of-game saves count in NBsave and set playerSave.
                NBsave++;
                playerSave = true;
            }
            // The fields go into Save* and the device is chosen before SaveGameData, which writes
            // from them.
            CopieProfil(joueur, false);
            device = devices[joueur - 1];
            SaveGameData();
        }

        #endregion
    }
}
