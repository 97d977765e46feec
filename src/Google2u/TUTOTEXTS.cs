/*
 * Holds a fixed table of 34 tutorial messages, built once and reached through one shared instance.
 * The private constructor fills a list whose order matches the rowIds enumeration. This lets every
 * lookup turn a row id into a list index, whether the id arrives as an enum value or as its name
 * string. The string lookups parse the name with Enum.Parse; when the name is rejected they log
 * through Unity's Debug.LogError and return null. GetGenRow returns rows through the IGoogle2uRow
 * interface, while GetRow returns the concrete TUTOTEXTSRow type.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
    /// <summary>
    /// Sealed, and its only constructor is private, so the Instance property is the only way to
    /// reach this table.
    /// </summary>
    public sealed class TUTOTEXTS : IGoogle2uDB
    {
        /// <summary>
        /// Each name's position here is its integer value, from t1 = 0 to t34 = 33. That value is
        /// used directly as an index into Rows, so this list, rowNames and the Add calls in the
        /// constructor must stay in the same order and have the same count.
        /// </summary>
        public enum rowIds { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19, t20, t21, t22, t23, t24, t25, t26, t27, t28, t29, t30, t31, t32, t33, t34 };
        /// <summary>
        /// Parallel to rowIds: rowNames[i] is the text form of the enum value i, such as
        /// rowNames[0] == "t1". It has to be kept in step by hand whenever a row is added or
        /// renamed.
        /// </summary>
        public string[] rowNames = new string[] { "t1", "t2", "t3", "t4", "t5", "t6", "t7", "t8", "t9", "t10", "t11", "t12", "t13", "t14", "t15", "t16", "t17", "t18", "t19", "t20", "t21", "t22", "t23", "t24", "t25", "t26", "t27", "t28", "t29", "t30", "t31", "t32", "t33", "t34" };
        /// <summary>
        /// Filled only by the constructor in this class, in rowIds order. Rows[(int)rowIds.tN] is
        /// the row whose first argument is "tN".
        /// </summary>
        public List<TUTOTEXTSRow> Rows = new List<TUTOTEXTSRow>();

        /// <summary>
        /// Runs once, when the nested holder class initializes its static field. The order of the
        /// Add calls below fixes each row's index, so inserting, removing or reordering a call
        /// moves every later row away from its rowIds name.
        /// </summary>
        private TUTOTEXTS()
        {
            // Arguments are the row id, a key string that is empty for some rows, a number passed
            // as a string, and four message texts. The texts come as English then French, each
            // first in mouse wording and then in touch wording. Row t4 shows this: "Click your
            // resources" against "Touch your resources".
            this.Rows.Add(new TUTOTEXTSRow( "t1", string.Empty , "0" , "Frost is a card deck management game." , "Frost is a card deck management game." , "Frost est un jeu de gestion de paquets de cartes." , "Frost est un jeu de gestion de paquets de cartes." ));
            // The second argument is a short lowercase word such as "showdeck". Rows t1, t7, t8
            // and others pass string.Empty here instead, so a key is not required for every row.
            this.Rows.Add(new TUTOTEXTSRow( "t2", "showdeck" , "0" , "You start with a limited set of Resource cards." , "You start with a limited set of Resource cards." , "Vous commencez avec un nombre limité de cartes Ressource." , "Vous commencez avec un nombre limité de cartes Ressource." ));
            this.Rows.Add(new TUTOTEXTSRow( "t3", "goal" , "0" , "The goal of the game is to reach the Refuge, by travelling through various Regions." , "The goal of the game is to reach the Refuge, by travelling through various Regions." , "Le but du jeu est d'atteindre le Refuge, en voyageant à travers différentes Régions." , "Le but du jeu est d'atteindre le Refuge, en voyageant à travers différentes Régions." ));
            this.Rows.Add(new TUTOTEXTSRow( "t4", "fulfill" , "0" , "Use Resource cards on the Region card to fulfill the requirements. Click your resources and click the Region Card." , "Use Resource cards on the Region card to fulfill the requirements. Touch your resources and touch the Region Card." , "Utilisez vos cartes Ressource sur la carte Région pour remplir son objectif. Cliquez sur vos ressources et ensuite sur la Région." , "Utilisez vos cartes Ressource sur la carte Région pour remplir son objectif. Touchez vos ressources et ensuite sur la Région." ));
            this.Rows.Add(new TUTOTEXTSRow( "t5", "travel" , "0" , "Fulfilling the Region requirements allows you to Travel. Travel now." , "Fulfilling the Region requirements allows you to Travel. Travel now." , "Remplir l'objectif de la Région débloque l'option Voyage. Cliquez sur Voyage." , "Remplir l'objectif de la Région débloque l'option Voyage. Cliquez sur Voyage." ));
            this.Rows.Add(new TUTOTEXTSRow( "t6", "frost" , "0" , "The Frost is a lethal storm that's always behind you. Every time you end your turn without travelling, the Frost gets closer and you decrement the Frost Counter." , "The Frost is a lethal storm that's always behind you. Every time you end your turn without travelling, the Frost gets closer and you decrement the Frost Counter." , "Le Frost est une tempête mortelle qui vous suit. Chaque fois que vous passez votre tour, le Frost se rapproche et le compteur Frost descend." , "Le Frost est une tempête mortelle qui vous suit. Chaque fois que vous passez votre tour, le Frost se rapproche et le compteur Frost descend." ));
            this.Rows.Add(new TUTOTEXTSRow( "t7", string.Empty , "0" , "Every time you travel, you outdistance the Frost and add one to the Frost counter." , "Every time you travel, you outdistance the Frost and add one to the Frost counter." , "Chaque fois que vous voyagez, vous distancez le Frost et ajoutez un au compteur." , "Chaque fois que vous voyagez, vous distancez le Frost et ajoutez un au compteur." ));
            this.Rows.Add(new TUTOTEXTSRow( "t8", string.Empty , "0" , "In a normal game, you lose when the Frost counter reaches zero. In this Tutorial, you won't." , "In a normal game, you lose when the Frost counter reaches zero. In this Tutorial, you won't." , "Dans une partie normale, vous perdez quand le compteur Frost tombe à zéro. Ce ne sera pas le cas dans ce tutoriel." , "Dans une partie normale, vous perdez quand le compteur Frost tombe à zéro. Ce ne sera pas le cas dans ce tutoriel." ));
            this.Rows.Add(new TUTOTEXTSRow( "t9", "salvage" , "0" , "Scavenging is a basic action that uses one Survivor card to ADD a card to your current hand, try it by clicking a survivor and then the highlighted button." , "Scavenging is a basic action that uses one Survivor card to ADD a card to your current hand, try it by touching a survivor and then the highlighted button." , "Fouiller est une action de base qui utilise un Survivant et qui ajoute une carte à votre main. Testez-la en cliquant sur un Survivant et sur le bouton indiqué." , "Fouiller est une action de base qui utilise un Survivant et qui ajoute une carte à votre main. Testez-la en touchant un Survivant et le bouton indiqué." ));
            this.Rows.Add(new TUTOTEXTSRow( "t10", string.Empty , "0" , "Scavenging is the simplest way to find Survivors, Food and Material, but you risk drawing a Fatigue card or worse, your survivor dies." , "Scavenging is the simplest way to find Survivors, Food and Material, but you risk drawing a Fatigue card or worse, your survivor dies." , "Fouiller est la manière la plus simple de trouver Survivants, Nourriture et Matériaux, mais vous risquez de piocher une Fatigue ou que votre Survivant meure." , "Fouiller est la manière la plus simple de trouver Survivants, Nourriture et Matériaux, mais vous risquez de piocher une Fatigue ou que votre Survivant meure." ));
            // The third argument is "2" here, while most rows pass "0". Across this table only
            // "0", "1" and "2" occur, and they are always given as strings.
            this.Rows.Add(new TUTOTEXTSRow( "t11", "firststeps" , "2" , "Try to use what you learned to Travel through a couple of Regions now." , "Try to use what you learned to Travel through a couple of Regions now." , "Utilisez ce que vous avez appris pour Voyager dans plusieurs Régions." , "Utilisez ce que vous avez appris pour Voyager dans plusieurs Régions." ));
            this.Rows.Add(new TUTOTEXTSRow( "t12", "startrest" , "0" , "The REST action allows you to REMOVE all the Fatigue cards of your hand." , "The REST action allows you to REMOVE all the Fatigue cards of your hand." , "L'action REPOS vous permet de retirer toutes les cartes Fatigue de votre main." , "L'action REPOS vous permet de retirer toutes les cartes Fatigue de votre main." ));
            this.Rows.Add(new TUTOTEXTSRow( "t13", string.Empty , "0" , "REST takes your whole turn, meaning that it's no longer available from the moment you use any of your cards." , "REST takes your whole turn, meaning that it's no longer available from the moment you use any of your cards." , "Le REPOS prend un tour complet, l'action n'est donc plus disponible à partir du moment où vous utilisez une carte." , "Le REPOS prend un tour complet, l'action n'est donc plus disponible à partir du moment où vous utilisez une carte." ));
            this.Rows.Add(new TUTOTEXTSRow( "t14", "rest" , "0" , "Try to REST now." , "Try to REST now." , "Essayez le REPOS." , "Essayez le REPOS." ));
            this.Rows.Add(new TUTOTEXTSRow( "t15", "event" , "0" , "You draw an Event card every time you Travel. Events can be Trades or Contests. " , "You draw an Event card every time you Travel. Events can be Trades or Contests. " , "Vous piochez une carte Evènement chaque fois que vous Voyagez. Cette carte peut être un Echange ou une Menace." , "Vous piochez une carte Evènement chaque fois que vous Voyagez. Cette carte peut être un Echange ou une Menace." ));
            this.Rows.Add(new TUTOTEXTSRow( "t16", "trade" , "2" , "You can spend Resources on Trade Events to get an effect. Right-click on the event to learn more. Try to Travel another couple of times." , "You can spend Resources on Trade Events to get an effect. Touch the event to learn more. Try to Travel another couple of times." , "Vous pouvez utiliser des Ressources sur un Echange pour obtenir quelque chose. Un clic-droit sur la carte vous en apprendra d'avantage. Voyagez." , "Vous pouvez utiliser des Ressources sur un Echange pour obtenir quelque chose. Toucher la carte vous en apprendra d'avantage. Voyagez." ));
            // The mouse and touch English texts are identical here, as in many rows. Only rows
            // whose wording depends on the input method (click versus touch, right-click) differ
            // between the paired columns.
            this.Rows.Add(new TUTOTEXTSRow( "t17", "contest" , "1" , "Wolf is a Contest type event, meaning that if you don't beat it, it will apply its Damage when you TRAVEL. Right now there's nothing you can do about it, so just Travel." , "Wolf is a Contest type event, meaning that if you don't beat it, it will apply its Damage when you TRAVEL. Right now there's nothing you can do about it, so just Travel." , "Le Loup est une Menace. Si vous ne le battez pas, il fera son Dégât quand vous Voyagerez. Pour l'instant vous n'y pouvez rien, Voyagez." , "Le Loup est une Menace. Si vous ne le battez pas, il fera son Dégât quand vous Voyagerez. Pour l'instant vous n'y pouvez rien, Voyagez." ));
            this.Rows.Add(new TUTOTEXTSRow( "t18", "damage" , "0" , "A Damage makes you lose a Health Point or sacrifice a Survivor. You die when you have zero Health Point. Lose your Health Point by clicking on blood drop icon now." , "A Damage makes you lose a Health Point or sacrifice a Survivor. You die when you have zero Health Point. Lose your Health Point by touching the blood drop icon now." , "Un Dégât vous fait perdre un Point de Vie ou un Survivant. Vous mourez quand vous n'avez plus de Poins de Vie. Cliquez sur l'icône en goutte de sang." , "Un Dégât vous fait perdre un Point de Vie ou un Survivant. Vous mourez quand vous n'avez plus de Poins de Vie. Touchez l'icône en goutte de sang." ));
            this.Rows.Add(new TUTOTEXTSRow( "t19", string.Empty , "1" , "Another Wolf here. Still nothing you can do about it, so Travel!" , "Another Wolf here. Still nothing you can do about it, so Travel!" , "Un autre Loup. Vous n'y pouvez toujours rien, donc Voyagez!" , "Un autre Loup. Vous n'y pouvez toujours rien, donc Voyagez!" ));
            this.Rows.Add(new TUTOTEXTSRow( "t20", "sacrifice" , "0" , "You can also sacrifice a Survivor with a Damage. Try it." , "You can also sacrifice a Survivor with a Damage. Try it." , "Vous pouvez aussi sacrifier un Survivant quand vous prenez un Dégât. Essayez." , "Vous pouvez aussi sacrifier un Survivant quand vous prenez un Dégât. Essayez." ));
            this.Rows.Add(new TUTOTEXTSRow( "t21", "ideas" , "0" , "You draw a new set of 2 Idea Cards when you Travel, and you add one every turn you spend in a Region." , "You draw a new set of 2 Idea Cards when you Travel, and you add one every turn you spend in a Region." , "Vous piochez 2 cartes Idée quand vous Voyagez, et une de plus à chaque tour que vous passez dans la Région." , "Vous piochez 2 cartes Idée quand vous Voyagez, et une de plus à chaque tour que vous passez dans la Région." ));
            this.Rows.Add(new TUTOTEXTSRow( "t22", string.Empty , "0" , "Idea Cards are cards that can be ADDED to your Deck by paying their price. " , "Idea Cards are cards that can be ADDED to your Deck by paying their price. " , "Les cartes Idées sont des cartes que vous pouvez acquérir en payant leur prix." , "Les cartes Idées sont des cartes que vous pouvez acquérir en payant leur prix." ));
            this.Rows.Add(new TUTOTEXTSRow( "t23", "buy" , "0" , "Try to acquire an Idea Card now. The cost of an Idea is displayed by the icons on its top right corner. Here, it's barred, meaning your Resource will be REMOVED." , "Try to acquire an Idea Card now. The cost of an Idea is displayed by the icons on its top right corner. Here, it's barred, meaning your Resource will be REMOVED." , "Essaye d'acquérir une carte Idée. Son coût est affiché en haut à droite de la carte. Quand l'icône est barré, votre Ressource sera détruite." , "Essaye d'acquérir une carte Idée. Son coût est affiché en haut à droite de la carte. Quand l'icône est barré, votre Ressource sera détruite." ));
            this.Rows.Add(new TUTOTEXTSRow( "t24", "beat" , "0" , "Now use your Weapon to beat the Wolf, fulfill the Region requirement and travel." , "Now use your Weapon to beat the Wolf, fulfill the Region requirement and travel." , "Utilisez votre arme pour battre le Loup, puis remplissez l'objectif de la Région et Voyagez." , "Utilisez votre arme pour battre le Loup, puis remplissez l'objectif de la Région et Voyagez." ));
            // All four texts are empty, but the row must stay. It holds index 24 for rowIds.t25,
            // and dropping it would shift t26 to t34 down by one so each of those lookups would
            // return the wrong message.
            this.Rows.Add(new TUTOTEXTSRow( "t25", "beatdone" , "1" , string.Empty , string.Empty , string.Empty , string.Empty  ));
            this.Rows.Add(new TUTOTEXTSRow( "t26", "zoomcard" , "0" , "Some Idea Cards have two possible effects. Basic effect on top, Activated Effect on the bottom. Try to zoom on an available Idea Card by right-clicking it." , "Some Idea Cards have two possible effects. Basic effect on top, Activated Effect on the bottom. Try to zoom on an available Idea Card by touching it." , "Certaines cartes Idée ont deux effets possible. L'effet basique en haut, l'effet Activé en bas. Zoomez sur une carte en faisant un clic-droit dessus." , "Certaines cartes Idée ont deux effets possible. L'effet basique en haut, l'effet Activé en bas. Zoomez sur une carte disponible en la touchant." ));
            this.Rows.Add(new TUTOTEXTSRow( "t27", "secondcard" , "0" , "Activating a card will use or consume a Resource. There are also cards that are activated by consuming themselves. Zoom on the second idea card." , "Activating a card will use or consume a Resource. There are also cards that are activated by consuming themselves. Zoom on the second idea card." , "Activer une carte nécessite d'utiliser ou de consommer une Ressource. Certaines cartes se consomment elles-même. Zoomez sur la deuxième carte." , "Activer une carte nécessite d'utiliser ou de consommer une Ressource. Certaines cartes se consomment elles-même. Zoomez sur la deuxième carte." ));
            this.Rows.Add(new TUTOTEXTSRow( "t28", string.Empty , "0" , "You use the Activated Effect of a card by clicking on the bottom of the card, and you use the basic effect by clicking on the top of the card." , "You use the Activated Effect of a card by touching the bottom of the card, and you use the basic effect by touching the top of the card." , "Utilisez l'effet Activé d'une carte en cliquant sur le bas de la carte, ou l'effet basique en cliquant sur le haut de la carte." , "Utilisez l'effet Activé d'une carte en touchant le bas de la carte, ou l'effet basique en touchant le haut de la carte." ));
            this.Rows.Add(new TUTOTEXTSRow( "t29", "activation" , "2" , "Try to buy an Idea and use its Activated Effect. Note the difference between when you REMOVE a resource (it quits your deck) and USING it (it stays in your deck)." , "Try to buy an Idea and use its Activated Effect. Note the difference between when you REMOVE a resource (it quits your deck) and USING it (it stays in your deck)." , "Essayez d'acheter une Idée et d'utiliser son effet Activé. Notez la différence entre DETRUIRE (la carte est retirée du jeu) et UTILISER (la carte va dans votre défausse)." , "Essayez d'acheter une Idée et d'utiliser son effet Activé. Notez la différence entre DETRUIRE (la carte est retirée du jeu) et UTILISER (la carte va dans votre défausse)." ));
            this.Rows.Add(new TUTOTEXTSRow( "t30", "temp" , "0" , "Temperature dictates your starting hand size for the day. Some Regions, some events and some idea cards modify the current temperature." , "Temperature dictates your starting hand size for the day. Some Regions, some events and some idea cards modify the current temperature." , "La Température affecte la taille de votre main de départ. Certaines Régions, certains évènements et certaines cartes Idées affectent la Température." , "La Température affecte la taille de votre main de départ. Certaines Régions, certains évènements et certaines cartes Idées affectent la Température." ));
            this.Rows.Add(new TUTOTEXTSRow( "t31", "terror" , "0" , "Terror cards are special and rarer Fatigue Cards. Take care, because if you have 3 of them in your hand, you lose the game!" , "Terror cards are special and rarer Fatigue Cards. Take care, because if you have 3 of them in your hand, you lose the game!" , "Les cartes Terreur sont des cartes Fatigues spéciales et plus rares. Attention, car si vous en avez 3 en main, vous perdez la partie ! " , "Les cartes Terreur sont des cartes Fatigues spéciales et plus rares. Attention, car si vous en avez 3 en main, vous perdez la partie ! " ));
            // The two English texts differ in more than one verb. The mouse version mentions
            // pressing Escape, while the touch version refers only to the '?' button. The French
            // pair mirrors the same split.
            this.Rows.Add(new TUTOTEXTSRow( "t32", "instructions" , "0" , "You have now the basic knowledge needed to play Frost. You can find additional instructions in the Options screen (press Escape or click the '?' button)" , "You have now the basic knowledge needed to play Frost. You can find additional instructions in the Options screen (press the '?' button)" , "Vous avez maintenant le savoir nécessaire pour jouer à Frost. Vous trouverez des instructions dans le menu options (appuyez sur Echap ou cliquez le bouton '?')" , "Vous avez maintenant le savoir nécessaire pour jouer à Frost. Vous trouverez des instructions dans le menu options (touchez le bouton '?')" ));
            this.Rows.Add(new TUTOTEXTSRow( "t33", string.Empty , "0" , "You can try to finish this game or start a new one by going back to the Main Menu in the Options screen. Good luck!" , "You can try to finish this game or start a new one by going back to the Main Menu in the Options screen. Good luck!" , "Vous pouvez finir cette partie ou en commencer une nouvelle en retournant au menu principal, accessible dans le menu options. Bonne chance !" , "Vous pouvez finir cette partie ou en commencer une nouvelle en retournant au menu principal, accessible dans le menu options. Bonne chance !" ));
            // The last row, at index 33, which equals (int)rowIds.t34. A new row goes after this
            // call, with a matching name appended to rowIds and rowNames.
            this.Rows.Add(new TUTOTEXTSRow( "t34", "theend" , "0" , "THE END" , "THE END" , "LA FIN" , "LA FIN" ));
        }

        /// <summary>
        /// A holder class that keeps creation of the shared table in its own static initialization.
        /// The runtime runs that initialization at most once, so the constructor above executes
        /// only one time.
        /// </summary>
        private class NestedTUTOTEXTS
        {
            /// <summary>
            /// The single TUTOTEXTS object. Being static readonly, it is assigned exactly once
            /// during type initialization and cannot be replaced afterwards.
            /// </summary>
            internal static readonly TUTOTEXTS instance = new TUTOTEXTS();
        }

        /// <summary>
        /// Every caller gets the same object from here. Changes made to its public Rows list or
        /// rowNames array are therefore seen by all users of the table.
        /// </summary>
        public static TUTOTEXTS Instance
        {
            get { return NestedTUTOTEXTS.instance; }
        }

        /// <summary>
        /// Looks up a row by its name string and returns it as the generic IGoogle2uRow. It returns
        /// null after logging an error when the name is rejected.
        /// </summary>
        public IGoogle2uRow GetGenRow( string in_RowString)
        {
            IGoogle2uRow row = null;
            try
            {
                // Enum.Parse matches names case-sensitively, so "t3" maps to 2 and returns
                // Rows[2]. "T3", an empty string or any unknown text throws ArgumentException. A
                // null string throws ArgumentNullException, which derives from ArgumentException
                // and is caught too. Enum.Parse also accepts a numeric string: "5" parses to the
                // value 5 and yields Rows[5], row t6.
                row = this.Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // The error goes to the Unity console rather than being rethrown, so the caller's
                // only signal is the null return.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Either the found row or null. Callers must check for null before reading fields from
            // the result.
            return row;
        }

        /// <summary>
        /// Enum overload of the generic lookup. The enum value itself serves as the index, so no
        /// string parsing is involved.
        /// </summary>
        public IGoogle2uRow GetGenRow( rowIds in_RowID)
        {
            IGoogle2uRow row = null;
            try
            {
                // The enum value cast to int is the list position, so rowIds.t1 reads Rows[0] and
                // rowIds.t34 reads Rows[33]. This relies on the constructor's Add order matching
                // rowIds.
                row = this.Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException keyNotFoundException)
            {
                Debug.LogError(in_RowID + " not found: " + keyNotFoundException.Message);
            }
            return row;
        }

        /// <summary>
        /// Same lookup as the enum GetGenRow, but it returns the concrete TUTOTEXTSRow type.
        /// Callers can then use row-specific members without casting from IGoogle2uRow.
        /// </summary>
        public TUTOTEXTSRow GetRow( rowIds in_RowID)
        {
            TUTOTEXTSRow row = null;
            try
            {
                // Direct index by the enum's integer value. For example, rowIds.t17 is 16 and
                // returns the Wolf contest row.
                row = this.Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException keyNotFoundException)
            {
                Debug.LogError(in_RowID + " not found: " + keyNotFoundException.Message);
            }
            return row;
        }

        /// <summary>
        /// String form of GetRow: it parses the name the same way as the string GetGenRow but
        /// returns the concrete row type. An unrecognized name is logged and yields null.
        /// </summary>
        public TUTOTEXTSRow GetRow(string in_RowString)
        {
            TUTOTEXTSRow row = null;
            try
            {
                // A case-sensitive name lookup such as "t25" parses to 24 and returns the row
                // whose four texts are all empty. A non-null result therefore does not guarantee
                // there is text to show.
                row = this.Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Null after a logged parse error, otherwise the row at the parsed index.
            return row;
        }

    }
}
