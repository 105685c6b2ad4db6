/*
 * Sets the program's user-interface strings for one of five languages. Translate reads the
 * language number held in MonForm1.TAAL and writes a fixed set of nineteen static string fields on
 * MonForm1. TAAL therefore has to hold the wanted value before the call, and the fields carry the
 * chosen texts afterwards. Nothing is returned; the shared static fields on MonForm1 are the only
 * output.
 */
namespace Mon
{
    /// <summary>
    /// Holds no state of its own; its only effect is writing into MonForm1's static fields.
    /// </summary>
    class MonLanguage
    {
        /// <summary>
        /// Static, so it is called without an instance. Calling it again after TAAL changes
        /// replaces every string, because each language case assigns the same nineteen fields and
        /// none is left over from the previous language.
        /// </summary>
        public static void Translate()
        {
            // TAAL picks the case. For example, TAAL = 4 sets StrLaunch to "Démarrer" and StrTest
            // to "Teste", while TAAL = 3 sets them to "Launch" and "Test".
            switch (MonForm1.TAAL)
            {
                // Any value outside 1 to 5, such as 0 or a negative number, ends up here. All
                // nineteen strings then keep whatever values they already had. Placing default
                // before the numbered cases does not change which case matches in C#.
                default:
                    break;
                case 1: // dutch
                    MonForm1.StrLaunch = "Starten";
                    // StrImage gets the same text "Image" in all five cases.
                    MonForm1.StrImage = "Image";
                    MonForm1.StrIncrease = "Signaal dikker maken";
                    MonForm1.StrDecrease = "Signaal dunner maken";
                    MonForm1.StrIncreaseGrid = "Raster dikker maken";
                    MonForm1.StrDecreaseGrid = "Raster dunner maken";
                    MonForm1.StrLaunchFileViewer = "Het aangemaakte bestand bekijken";
                    MonForm1.StrNoFilter = "Filter af";
                    // The three filter labels keep the same corner frequencies and -3dB note in
                    // every language; only the word for filter changes between cases.
                    MonForm1.StrFilter1 = "Filter 0.05 - 100 Hertz -3dB";
                    MonForm1.StrFilter2 = "Filter 0.16 - 100 Hertz -3dB";
                    MonForm1.StrFilter3 = "Filter 0.16 - 40 Hertz -3dB";
                    MonForm1.StrIconColor = "Icon kleur";
                    MonForm1.StrLeads = "Afleidingen";
                    MonForm1.StrActions = "Meer";
                    MonForm1.StrValues = "Waarden";
                    MonForm1.StrView = "Bekijken";
                    MonForm1.StrMinuts = "minuten";
                    MonForm1.StrTest = "Test";
                    MonForm1.StrDoSetup = "Voer aub eerst de setup van dit programma uit om oa het comportnummer te selecteren";
                    break;
                case 2: // deutsch
                    MonForm1.StrLaunch = "Starten";
                    MonForm1.StrImage = "Image";
                    // Several German entries use short plus and minus forms, StrLaunchFileViewer
                    // keeps the English text, and StrDoSetup is the same text as in case 3.
                    MonForm1.StrIncrease = "Signal +";
                    MonForm1.StrDecrease = "Signal -";
                    MonForm1.StrIncreaseGrid = "Grid +";
                    MonForm1.StrDecreaseGrid = "Grid -";
                    MonForm1.StrLaunchFileViewer = "Launch file viewer";
                    MonForm1.StrNoFilter = "Filter aus";
                    MonForm1.StrFilter1 = "Filter 0.05 - 100 Hertz -3dB";
                    MonForm1.StrFilter2 = "Filter 0.16 - 100 Hertz -3dB";
                    MonForm1.StrFilter3 = "Filter 0.16 - 40 Hertz -3dB";
                    MonForm1.StrIconColor = "Ikon Farbe";
                    MonForm1.StrLeads = "Ableitungen";
                    MonForm1.StrActions = "Mehr";
                    MonForm1.StrValues = "Werte";
                    MonForm1.StrView = "Ansicht";
                    MonForm1.StrMinuts = "Minuten";
                    MonForm1.StrTest = "Test";
                    MonForm1.StrDoSetup = "Please, do the setup of this program to select comportnumber and other settings";
                    break;
                case 3: // english
                    MonForm1.StrLaunch = "Launch";
                    MonForm1.StrImage = "Image";
                    MonForm1.StrIncrease = "Increase signal thickness";
                    MonForm1.StrDecrease = "Decrease signal thickness";
                    MonForm1.StrIncreaseGrid = "Increase grid thickness";
                    MonForm1.StrDecreaseGrid = "Decrease grid thickness";
                    MonForm1.StrLaunchFileViewer = "Launch file viewer";
                    MonForm1.StrNoFilter = "Filter off";
                    MonForm1.StrFilter1 = "Filter 0.05 - 100 Hertz -3dB";
                    MonForm1.StrFilter2 = "Filter 0.16 - 100 Hertz -3dB";
                    MonForm1.StrFilter3 = "Filter 0.16 - 40 Hertz -3dB";
                    MonForm1.StrIconColor = "Icon color";
                    MonForm1.StrLeads = "Leads";
                    MonForm1.StrActions = "More";
                    MonForm1.StrValues = "Values";
                    MonForm1.StrView = "View";
                    MonForm1.StrMinuts = "minuts";
                    MonForm1.StrTest = "Test";
                    MonForm1.StrDoSetup = "Please, do the setup of this program to select comportnumber and other settings";
                    break;
                case 4: // french
                    MonForm1.StrLaunch = "Démarrer";
                    MonForm1.StrImage = "Image";
                    MonForm1.StrIncrease = "Dimension du signal+";
                    MonForm1.StrDecrease = "Dimension du signal-";
                    MonForm1.StrIncreaseGrid = "Grille +";
                    MonForm1.StrDecreaseGrid = "Grille -";
                    MonForm1.StrLaunchFileViewer = "Démarrer vue du fichier";
                    MonForm1.StrNoFilter = "Filtre inactive";
                    MonForm1.StrFilter1 = "Filtre 0.05 - 100 Hertz -3dB";
                    MonForm1.StrFilter2 = "Filtre 0.16 - 100 Hertz -3dB";
                    MonForm1.StrFilter3 = "Filtre 0.16 - 40 Hertz -3dB";
                    MonForm1.StrIconColor = "Couleur icône";
                    MonForm1.StrLeads = "Dérivations";
                    MonForm1.StrActions = "Plus";
                    MonForm1.StrValues = "Valeurs";
                    MonForm1.StrView = "Vue";
                    MonForm1.StrMinuts = "minutes";
                    MonForm1.StrTest = "Teste";
                    MonForm1.StrDoSetup = "Veuillez d'abord lancer la configuration de ce logiciel svp";
                    break;
                case 5: // spanish
                    MonForm1.StrLaunch = "Iniciar";
                    MonForm1.StrImage = "Image";
                    MonForm1.StrIncrease = "Señal +";
                    MonForm1.StrDecrease = "Señal -";
                    MonForm1.StrIncreaseGrid = "Rejilla +";
                    MonForm1.StrDecreaseGrid = "Rejilla -";
                    MonForm1.StrLaunchFileViewer = "Launch file viewer";
                    MonForm1.StrNoFilter = "No filtro";
                    MonForm1.StrFilter1 = "Filtro 0.05 - 100 Hertz -3dB";
                    MonForm1.StrFilter2 = "Filtro 0.16 - 100 Hertz -3dB";
                    MonForm1.StrFilter3 = "Filtro 0.16 - 40 Hertz -3dB";
                    // From StrIconColor down to StrDoSetup, and for StrLaunchFileViewer above, the
                    // Spanish case assigns exactly the texts used in case 3.
                    MonForm1.StrIconColor = "Icon color";
                    MonForm1.StrLeads = "Leads";
                    MonForm1.StrActions = "More";
                    MonForm1.StrValues = "Values";
                    MonForm1.StrView = "View";
                    MonForm1.StrMinuts = "minuts";
                    MonForm1.StrTest = "Test";
                    MonForm1.StrDoSetup = "Please, do the setup of this program to select comportnumber and other settings";
                    break;


            }

        }


    }
}
