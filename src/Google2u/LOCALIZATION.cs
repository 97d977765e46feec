/*
 * Holds a fixed table of game text, each entry a string key with an English and a French wording,
 * built once and looked up by key name or by enum value. The private constructor fills Rows in a
 * set order, and the nested holder class creates the one instance the first time Instance is read,
 * so every caller shares that table. Lookups turn a key into a list position: a rowIds value is
 * cast to its ordinal and used directly as the index into Rows, and a string key is first parsed
 * into a rowIds value. The order of the rowIds members, the order of the Add calls and the order
 * of rowNames therefore form a single contract that must be kept in step by hand. The string
 * lookups log an error and return null when parsing or indexing throws an ArgumentException.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// Implements IGoogle2uDB, so the table can be handled through that interface alongside other
	/// tables of the same kind. The class is sealed and its constructor is private, so the only
	/// instance is the one reached through Instance. Nothing here rebuilds or clears the data after
	/// construction. Rows and rowNames are public fields, though, so callers can still change them,
	/// and any such change affects every lookup.
	/// </summary>
	public sealed class LOCALIZATION : IGoogle2uDB
	{
		/// <summary>
		/// Every key as a plain string, listed in the same order as the rowIds members and the Add
		/// calls, so rowNames[i] names the entry at Rows[i]. For example, rowNames[0] is "turn" and
		/// rowNames[25] is "Frost". None of the lookup methods below read this array; they go
		/// through rowIds instead. When a key is added, removed or moved, this array has to be
		/// updated by hand to match.
		/// </summary>
		public string[] rowNames = new string[]{"turn","cost","costExpla","fatigue","fatigueExpla","actcost","actcostExpla","acteffect","acteffectExpla","Pioche","PiocheExpla","noF","noFExpla","Explo","killF","killFExpla","ExploExpla","dP","dPExpla","RExpla","R","A","AExpla","C","CExpla","Frost","FrostExpla","Place","PlaceExpla","Retenir","RetenirExpla","dS","dSExpla","E","EExpla","dM","dMExpla","sP","sPExpla","sM","sMExpla","sS","sSExpla","PV","PVExpla","effect","M","MExpla","P","PExpla","S","SExpla","D","idea","F","stuck","yes","no","trade","tradeExpla","contest","contestExpla","damage","autodestruct","autodestructExpla","remove","drawUpTo","sureDraw","gameover","gamewin","shortcut","shortcutExpla","tradecost","tradecostExpla","tradeeffect","tradeeffectExpla","contestcostExpla","contestcost","contesteffect","contesteffectExpla","contestLoot","contestLootExpla","weather","weatherExpla","demomode","checkdeck","checkdiscard","skip","mob_skip","music","sfx","options","tutorial","cont","classic","scenarios","exit","back","veryeasy","easy","medium","hard","impossible","objLeader","objLeaderLong","findRefuge","LeaderPopup","LeaderPopupDesc","LeaderOutro","newtext","loading","TrackerPopup","TrackerPopupDesc","TrackerOutro","father","fatherExpla","objTracker","objTrackerLong","instructions","leavegame","restart","removeideas","mob_removeideas","endless","days","regions","best","gameby","artconsultant","specialthanks","objHunter","objHunterLong","HunterPopup","HunterPopupDesc","HunterOutro","objMeditator","objMeditatorLong","MeditatorPopup","MeditatorPopupDesc","MeditatorOutro","travels","distanceleft","day","Hunter","Leader","Tracker","Meditator","Sling","Assegai","FrozenSea","TheShadow","BearGod","Courage","Talisman","TRAVEL","ENDTURN","REST","Stock","yourdeck","discardpile","language","objectives","objective","pickeffect","nothing","noone","nothingleft","nooneleft","MediumPopup","MediumPopupDesc","mob_MediumPopupDesc","HardPopup","HardPopupDesc","mob_HardPopupDesc","EndlessPopup","EndlessPopupDesc","leave","charaplayable","close","unlocked","tempup","tempupExpla","tempdown","tempdownExpla","removeExpla","objPriest","objPriestLong","PriestPopup","PriestPopupDesc","PriestOutro","Priest","objFrigo","objFrigoLong","FrigoPopup","FrigoPopupDesc","FrigoOutro","Frigo","Incantation","next","Guy","unlockedall","nightmode","ideas","events","collection","objRecruiter","objRecruiterLong","RecruiterPopup","RecruiterPopupDesc","RecruiterOutro","Recruiter","teach","teachExpla","steel","objSkeptic","objSkepticLong","SkepticPopup","SkepticPopupDesc","SkepticOutro","Skeptic","thewall","reroll","rerollExpla","distance","legends","usestock","difficulty","customgame","custom","play","pet","petExpla","mob_doubletouch","doubletouch","pets","Guide","GuidePopup","GuidePopupDesc","GuideOutro","objGuide","objGuideLong","WindTracer","WindTracerPopup","WindTracerPopupDesc","WindTracerOutro","objWindTracer","objWindTracerLong","killA","killR","Author","AuthorPopup","AuthorPopupDesc","AuthorOutro","objAuthor","objAuthorLong","T","TExpla","exploClick","mob_exploClick","exploPlace","exploEvent"};
		/// <summary>
		/// Filled once by the constructor with 261 entries, one for each rowIds member. Lookups
		/// index it by position, so Rows[(int)rowIds.X] is the row for key X only while the list
		/// keeps exactly the constructor's order. Inserting, removing or sorting entries would make
		/// every later key return a neighbour's text.
		/// </summary>
		public List<LOCALIZATIONRow> Rows = new List<LOCALIZATIONRow>();

		/// <summary>
		/// Private, so only NestedLOCALIZATION builds the table. Each Add passes the key, then the
		/// English text, then the French text. The Add order is the index order used by every
		/// lookup. The first Add is index 0 (rowIds.turn) and the last, exploEvent, is index 260
		/// (rowIds.exploEvent). A new entry must go at the same position here, in rowIds and in
		/// rowNames.
		/// </summary>
		private LOCALIZATION()
		{
			// Index 0, which is also the value of default(rowIds). A rowIds variable that was
			// never assigned therefore looks up this entry rather than failing.
			Rows.Add( new LOCALIZATIONRow("turn","Attacks each turn","Attaque à tous les tours") );
			Rows.Add( new LOCALIZATIONRow("cost","Cost","Coût") );
			Rows.Add( new LOCALIZATIONRow("costExpla","Cost to pay to add this card to your hand. Barred Resources will be removed from your deck.","Coût à payer pour acquérir la carte. Les Ressources barrées sont retirées du jeu.") );
			Rows.Add( new LOCALIZATIONRow("fatigue","Fatigue","Fatigue") );
			Rows.Add( new LOCALIZATIONRow("fatigueExpla","Useless card. Remove it with an Idea card or by Resting.","Carte inutile. Retirez-les grâce au REPOS ou à une carte Idée.") );
			Rows.Add( new LOCALIZATIONRow("actcost","Activation Cost","Coût d'Activation") );
			Rows.Add( new LOCALIZATIONRow("actcostExpla","Cost for Activating the card. Barred Resources will be removed from your deck.","Coût pour Activer la carte. Les Ressources barrées sont retirées du jeu.") );
			Rows.Add( new LOCALIZATIONRow("acteffect","Activation Effect","Effet Activé") );
			Rows.Add( new LOCALIZATIONRow("acteffectExpla","You trigger this effect by paying the Activation Cost.","Vous obtenez cet effet en payant le Coût d'Activation") );
			// Many texts contain a literal X standing for a count, as here. Nothing in this class
			// replaces the X; the row stores the text exactly as written.
			Rows.Add( new LOCALIZATIONRow("Pioche","Draw X Cards","Piocher X cartes") );
			Rows.Add( new LOCALIZATIONRow("PiocheExpla","Draw X Cards from your Deck","Piochez X cartes de votre jeu") );
			Rows.Add( new LOCALIZATIONRow("noF","Remove Fatigue","Retirer Fatigue") );
			Rows.Add( new LOCALIZATIONRow("noFExpla","Remove a Fatigue Card from your Hand","Retirez une carte Fatigue de votre main") );
			Rows.Add( new LOCALIZATIONRow("Explo","Exploration","Exploration") );
			// The texts are the same as noF at index 11, but this is a separate key at index 14.
			// The two keys return different rows even though they read alike, so rewording one
			// leaves the other unchanged.
			Rows.Add( new LOCALIZATIONRow("killF","Remove Fatigue","Retirer Fatigue") );
			Rows.Add( new LOCALIZATIONRow("killFExpla","Remove a Fatigue Card from your Hand","Retirez une carte Fatigue de votre main") );
			// ExploExpla is added after killF and killFExpla rather than directly after Explo. The
			// positions match rowIds (Explo is 13, ExploExpla is 16), so this line cannot be moved
			// to sit next to Explo unless rowIds and rowNames move with it.
			Rows.Add( new LOCALIZATIONRow("ExploExpla","You can chose the next card of the Region or Event Deck and remove the others","Choisissez la prochaine carte Région ou Evénement et retirez les autres") );
			Rows.Add( new LOCALIZATIONRow("dP","Search for Food","Chercher de la Nourriture") );
			Rows.Add( new LOCALIZATIONRow("dPExpla","Chance to add X Food Cards to your hand","Une chance d'acquérir X Nourriture") );
			// RExpla is added before R (indexes 19 and 20), and further down contestcostExpla
			// comes before contestcost. Each pair follows the rowIds order, not a
			// name-then-explanation pattern, so related keys cannot be assumed to sit in any fixed
			// relative position.
			Rows.Add( new LOCALIZATIONRow("RExpla","Acquire X Resource and / or Fatigue cards","Acquérez X Ressources et / ou cartes Fatigue") );
			Rows.Add( new LOCALIZATIONRow("R","Acquire Resources","Acquérir Ressources") );
			Rows.Add( new LOCALIZATIONRow("A","Draw Idea","Piocher une Idée") );
			Rows.Add( new LOCALIZATIONRow("AExpla","Add X Idea Cards to the Idea Offer (Ideas you can buy)","Ajoutez X carte Idées à l'offre des Idées") );
			Rows.Add( new LOCALIZATIONRow("C","Charisma","Charisme") );
			Rows.Add( new LOCALIZATIONRow("CExpla","An advanced Resource used for some Events","Ressource avancée demandée par certains Evénements") );
			// Index 25. GetRow("Frost") parses the name to rowIds.Frost, casts it to 25 and
			// returns this row. The English and French texts here are identical, which is allowed;
			// each row simply holds two strings.
			Rows.Add( new LOCALIZATIONRow("Frost","Frost","Frost") );
			Rows.Add( new LOCALIZATIONRow("FrostExpla","Add X to the Frost counter","Ajoutez X au compteur Frost") );
			Rows.Add( new LOCALIZATIONRow("Place","Region","Région") );
			Rows.Add( new LOCALIZATIONRow("PlaceExpla","Remove X Region Cards from the left Regions","Avancez de X Régions") );
			Rows.Add( new LOCALIZATIONRow("Retenir","Remember","Retenir") );
			Rows.Add( new LOCALIZATIONRow("RetenirExpla","Allows you to lock an Idea Card from the Idea Offer (it won't disappear if you Travel)","Bloquez une carte de l'offre des Idées (elle restera même si vous Voyagez)") );
			Rows.Add( new LOCALIZATIONRow("dS","Search for Survivors","Chercher des Survivants") );
			Rows.Add( new LOCALIZATIONRow("dSExpla","Chance to add X Survivors to your Hand","Une chance d'acquérir X Survivants") );
			Rows.Add( new LOCALIZATIONRow("E","Weapon","Arme") );
			Rows.Add( new LOCALIZATIONRow("EExpla","An advanced Resource used for some Events","Ressource avancée demandée par certains Evénements") );
			Rows.Add( new LOCALIZATIONRow("dM","Search for Material","Chercher des Matériaux") );
			Rows.Add( new LOCALIZATIONRow("dMExpla","Chance to add X Material Cards to your hand","Une chance d'acquérir X Matériaux") );
			Rows.Add( new LOCALIZATIONRow("sP","Add Food","Acquérir Nourriture") );
			Rows.Add( new LOCALIZATIONRow("sPExpla","Add X Food Card(s) to your hand","Acquérez X cartes Nourriture") );
			Rows.Add( new LOCALIZATIONRow("sM","Add Material","Acquérir Matériaux") );
			Rows.Add( new LOCALIZATIONRow("sMExpla","Add X Material Card(s) to your hand","Acquérez X cartes Matériau") );
			Rows.Add( new LOCALIZATIONRow("sS","Add Survivors","Acquérir Survivants") );
			Rows.Add( new LOCALIZATIONRow("sSExpla","Add X Survivor Card(s) to your hand","Acquérez X cartes Survivant") );
			Rows.Add( new LOCALIZATIONRow("PV","Health Points","Points de Vie") );
			Rows.Add( new LOCALIZATIONRow("PVExpla","Heal X","Regagnez X Points de Vie") );
			Rows.Add( new LOCALIZATIONRow("effect","Basic Effect","Effet de base") );
			Rows.Add( new LOCALIZATIONRow("M","Material","Matériau") );
			Rows.Add( new LOCALIZATIONRow("MExpla","Material (Basic Resource)","Matériau (Ressource)") );
			Rows.Add( new LOCALIZATIONRow("P","Food","Nourriture") );
			Rows.Add( new LOCALIZATIONRow("PExpla","Food (Basic Resource)","Nourriture (Ressource)") );
			Rows.Add( new LOCALIZATIONRow("S","Survivor","Survivant") );
			Rows.Add( new LOCALIZATIONRow("SExpla","Survivor (Basic Resource)","Survivant (Ressource)") );
			Rows.Add( new LOCALIZATIONRow("D","Death!","Mort!") );
			Rows.Add( new LOCALIZATIONRow("idea","Idea","Idée") );
			Rows.Add( new LOCALIZATIONRow("F","Fatigue","Fatigue") );
			Rows.Add( new LOCALIZATIONRow("stuck","All your Survivors are locked on the Region Card and your Resources seem insufficient to get through it. Would like to unlock your Resources Card from the Region Card (they will go to your discart pile)?","Tous vos Survivants sont bloqués sur la carte Région et vos Ressources semblent insuffisantes pour la passer. Voudriez-vous débloquez toutes les Ressources de la carte Région (elles iront dans votre défausse) ?") );
			// Index 56. The rowIds.yes member has the value 56, so GetRow(rowIds.yes) reads
			// Rows[56] and lands on this entry.
			Rows.Add( new LOCALIZATIONRow("yes","Yes","Oui") );
			Rows.Add( new LOCALIZATIONRow("no","No","Non") );
			Rows.Add( new LOCALIZATIONRow("trade","Trade Event","Echange") );
			Rows.Add( new LOCALIZATIONRow("tradeExpla","Allows you to exchange resources with others","Vous permet d'échanger des Ressources contre un effet") );
			Rows.Add( new LOCALIZATIONRow("contest","Contest Event","Menace") );
			Rows.Add( new LOCALIZATIONRow("contestExpla","A menace to defeat.","Une menace à combattre") );
			Rows.Add( new LOCALIZATIONRow("damage","Damage (lose a Health Point or a Survivor)","Dégât (perdez un Point de Vie ou un Survivant)") );
			Rows.Add( new LOCALIZATIONRow("autodestruct","One-use Activation","Activation unique") );
			Rows.Add( new LOCALIZATIONRow("autodestructExpla","If you trigger the Activation Effect, you'll REMOVE this card.","Si vous utilisez l'Activation, retirez cette carte de votre jeu") );
			Rows.Add( new LOCALIZATIONRow("remove","REMOVE the Resource","Retirez la Ressource de votre jeu") );
			Rows.Add( new LOCALIZATIONRow("drawUpTo","Get a chance to add X Resource Cards of the indicated type","Une chance d'acquérir X Ressources du type indiqué") );
			Rows.Add( new LOCALIZATIONRow("sureDraw","Add X Resource Cards of the indicated type","Acquérez X Ressources du type indiqué") );
			Rows.Add( new LOCALIZATIONRow("gameover","Game Over","Fin de la Partie") );
			Rows.Add( new LOCALIZATIONRow("gamewin","Congratulations","Félicitations") );
			Rows.Add( new LOCALIZATIONRow("shortcut","Shortcut","Raccourci") );
			Rows.Add( new LOCALIZATIONRow("shortcutExpla","Remove a card from the Region deck","Retirez une carte Région des cartes restantes") );
			Rows.Add( new LOCALIZATIONRow("tradecost","Trade Cost","Coût de l'Echange") );
			Rows.Add( new LOCALIZATIONRow("tradecostExpla","Pay one of the indicated resource to trigger the trade","Payez une des Ressources indiquées pour obtenir l'échange") );
			Rows.Add( new LOCALIZATIONRow("tradeeffect","Trade Effect","Effet de l'Echange") );
			Rows.Add( new LOCALIZATIONRow("tradeeffectExpla","You'll get this in exchange","Vous obtiendrez ceci en échange") );
			Rows.Add( new LOCALIZATIONRow("contestcostExpla","Pay one of the required resource to defeat the menace","Payez les Ressources demandées pour combattre la Menace") );
			Rows.Add( new LOCALIZATIONRow("contestcost","Contest Cost","Coût de la Menace") );
			Rows.Add( new LOCALIZATIONRow("contesteffect","Contest Effect","Effet de la Menace") );
			Rows.Add( new LOCALIZATIONRow("contesteffectExpla","If the card is undefeated, this effect will apply after you Travel","Si la carte n'est pas combattue, cet effet s'appliquera au moment du Voyage") );
			Rows.Add( new LOCALIZATIONRow("contestLoot","Contest Reward","Récompense") );
			Rows.Add( new LOCALIZATIONRow("contestLootExpla","You'll get this if you defeat the Contest Event","Obtenez ceci en combattant la Menace") );
			Rows.Add( new LOCALIZATIONRow("weather","Weather","Météo") );
			Rows.Add( new LOCALIZATIONRow("weatherExpla","Weather Event","Evénement Météo") );
			Rows.Add( new LOCALIZATIONRow("demomode","Demo Mode. You won't be able to use those new cards!","Mode Démo. Vous ne pourrez utiliser ces nouvelles cartes !") );
			Rows.Add( new LOCALIZATIONRow("checkdeck","STARTING DECK","Jeu de départ") );
			Rows.Add( new LOCALIZATIONRow("checkdiscard","DISCARDED CARDS","Cartes défaussées") );
			// Keys with the mob_ prefix pair with the key of the same name without the prefix.
			// Here skip tells the player to right click, while mob_skip tells them to keep
			// touching. The same pairing exists for removeideas, MediumPopupDesc, HardPopupDesc,
			// doubletouch and exploClick. Both variants are separate rows; this class does not
			// choose between them.
			Rows.Add( new LOCALIZATIONRow("skip","Right click to skip","Cliquez droit pour passer") );
			Rows.Add( new LOCALIZATIONRow("mob_skip","Keep touching to skip","Restez appuyé pour passer") );
			Rows.Add( new LOCALIZATIONRow("music","Music","Musique") );
			Rows.Add( new LOCALIZATIONRow("sfx","SFX","Effets") );
			Rows.Add( new LOCALIZATIONRow("options","Options","Options") );
			Rows.Add( new LOCALIZATIONRow("tutorial","Tutorial","Tutoriel") );
			Rows.Add( new LOCALIZATIONRow("cont","Continue","Continuer") );
			Rows.Add( new LOCALIZATIONRow("classic","Classic","Classique") );
			Rows.Add( new LOCALIZATIONRow("scenarios","Scenarios","Scénarios") );
			Rows.Add( new LOCALIZATIONRow("exit","Exit","Quitter") );
			Rows.Add( new LOCALIZATIONRow("back","Back","Retour") );
			Rows.Add( new LOCALIZATIONRow("veryeasy","Very Easy","Très Facile") );
			Rows.Add( new LOCALIZATIONRow("easy","Easy","Facile") );
			Rows.Add( new LOCALIZATIONRow("medium","Fair","Juste") );
			Rows.Add( new LOCALIZATIONRow("hard","Hard","Difficile") );
			Rows.Add( new LOCALIZATIONRow("impossible","Impossible","Impossible") );
			// Scenario texts share a stem across several keys: objX is the short objective,
			// objXLong the longer one, XPopup the title, XPopupDesc the description, XOutro the
			// closing line, and X the character name. The groups are not always contiguous. For
			// example, the Leader group is split by findRefuge, and the Leader name itself appears
			// much later with the other character names.
			Rows.Add( new LOCALIZATIONRow("objLeader","Protect family","Protéger famille") );
			Rows.Add( new LOCALIZATIONRow("objLeaderLong","Reach the Refuge with your family","Atteignez le Refuge avec votre famille") );
			Rows.Add( new LOCALIZATIONRow("findRefuge","Find the Refuge","Trouvez le Refuge") );
			Rows.Add( new LOCALIZATIONRow("LeaderPopup","The Father","Le Père") );
			Rows.Add( new LOCALIZATIONRow("LeaderPopupDesc","In this scenario, you have to keep your family (survivors indicated with a star icon) alive, until you reach the Refuge. You'll lose if you lose one, so don't use them on Idea Cards, take care of wolves and enemies, and don't forget you risk losing a survivor when you Scavenge!","Dans ce scénario, vous devrez garder votre famille (les Survivants indiqués par une étoile) vivante jusqu'au Refuge. Vous perdez si vous perdez un membre, alors ne les dépensez pas sur des cartes Idées, attention aux loups et aux ennemis, et n'oubliez pas : vous risquez leur peau si vous les envoyez Fouiller !") );
			Rows.Add( new LOCALIZATIONRow("LeaderOutro","The Frost prevented me to love you properly, children.","Le Frost m'empêchait de vous aimer, mes enfants.") );
			Rows.Add( new LOCALIZATIONRow("newtext","New scenario!","Nouveau scénario!") );
			Rows.Add( new LOCALIZATIONRow("loading","Loading...","Chargement...") );
			Rows.Add( new LOCALIZATIONRow("TrackerPopup","The Daughter","La Fille") );
			Rows.Add( new LOCALIZATIONRow("TrackerPopupDesc","In this scenario, you have to find and defeat the murderer of your father, as well as transport your father's talisman to the Frozen Sea and use it. Your quest is a lonely quest, you won't encounter any Survivor!","Dans ce scénario, vous devez trouver et combattre le meurtrier de votre père, ainsi que transporter le talisman de votre père jusqu'à la Mer de Glace et l'y utiliser. Votre quête est solitaire, vous ne rencontrerez aucun Survivant !") );
			Rows.Add( new LOCALIZATIONRow("TrackerOutro","The Shadow is the Frost, the Frost is the Shadow.","L'Ombre est le Frost. Le Frost est l'Ombre.") );
			Rows.Add( new LOCALIZATIONRow("father","Talisman","Talisman") );
			Rows.Add( new LOCALIZATIONRow("fatherExpla","Use it when you reach the Frozen Sea","Utilisez-le quand vous êtes à la Mer de Glace.") );
			Rows.Add( new LOCALIZATIONRow("objTracker","Honor Father","Honorer Père") );
			Rows.Add( new LOCALIZATIONRow("objTrackerLong","Defeat the Shadow, use the Talisman while in Frozen Sea","Combattez l'Ombre, utilisez le Talisman dans la Mer de Glace") );
			Rows.Add( new LOCALIZATIONRow("instructions","Instructions","Instructions") );
			Rows.Add( new LOCALIZATIONRow("leavegame","Leave Game","Quitter la partie") );
			Rows.Add( new LOCALIZATIONRow("restart","Restart","Recommencer") );
			// The limit of 5 exists only inside the text; this table holds no number a caller
			// could read for it.
			Rows.Add( new LOCALIZATIONRow("removeideas","You can have 5 Ideas available at a time, remove an Idea by clicking it","Vous ne pouvez avoir que 5 cartes Idées à la fois dans l'offre, retirez-en une en cliquant dessus.") );
			Rows.Add( new LOCALIZATIONRow("mob_removeideas","You can have 5 Ideas available at a time, remove an Idea by touching it","Vous ne pouvez avoir que 5 cartes Idées à la fois dans l'offre, retirez-en une en la touchant.") );
			Rows.Add( new LOCALIZATIONRow("endless","Endless","Infini") );
			Rows.Add( new LOCALIZATIONRow("days","Days:","Jours :") );
			Rows.Add( new LOCALIZATIONRow("regions","Regions:","Régions :") );
			Rows.Add( new LOCALIZATIONRow("best","Best:","Record :") );
			Rows.Add( new LOCALIZATIONRow("gameby","A game by","Un jeu de") );
			Rows.Add( new LOCALIZATIONRow("artconsultant","Art Consultant: Alex Martin","Consultant artistique: Alex Martin") );
			Rows.Add( new LOCALIZATIONRow("specialthanks","Special Thanks","Remerciements") );
			Rows.Add( new LOCALIZATIONRow("objHunter","Hunt","Chasse") );
			Rows.Add( new LOCALIZATIONRow("objHunterLong","Kill the Bear God","Tuez l'Ours-Dieu") );
			Rows.Add( new LOCALIZATIONRow("HunterPopup","The Hunter","Le Chasseur") );
			Rows.Add( new LOCALIZATIONRow("HunterPopupDesc","In this scenario, you have to hunt the Bear God. Every time you use a weapon on a contest Event, you will get either a Food or a Material card, but you will encounter Contest Events only!","Dans ce scénario, vous chassez l'Ours-Dieu. A chaque fois que vous utiliserez une Arme sur une Menace, vous obtiendrez soit une Nourriture soit un Matériau. Vous ne rencontrerez que des Menaces !") );
			Rows.Add( new LOCALIZATIONRow("HunterOutro","The Frost is my fear, I hunted it down and destroyed it.","Le Frost est ma crainte. Je l'ai chassé et je l'ai détruite.") );
			Rows.Add( new LOCALIZATIONRow("objMeditator","Travel 50","50 Voyages") );
			Rows.Add( new LOCALIZATIONRow("objMeditatorLong","Travel 50 times","Voyagez 50 fois") );
			Rows.Add( new LOCALIZATIONRow("MeditatorPopup","The Meditation","La Méditation") );
			Rows.Add( new LOCALIZATIONRow("MeditatorPopupDesc","In this scenario, the Frost won't kill you. Travel 50 times!","Dans ce scénario, le Frost ne vous suivra pas. Voyagez 50 fois!") );
			Rows.Add( new LOCALIZATIONRow("MeditatorOutro","The Frost is a creation of the mind.","Le Frost est une création de l'esprit.") );
			Rows.Add( new LOCALIZATIONRow("travels","Travels:","Voyages :") );
			Rows.Add( new LOCALIZATIONRow("distanceleft","Distance Left:","Distance restante :") );
			Rows.Add( new LOCALIZATIONRow("day","Day:","Jour :") );
			Rows.Add( new LOCALIZATIONRow("Hunter","Hunter","Chasseur") );
			Rows.Add( new LOCALIZATIONRow("Leader","Leader","Meneur") );
			Rows.Add( new LOCALIZATIONRow("Tracker","Tracker","Traqueuse") );
			Rows.Add( new LOCALIZATIONRow("Meditator","Meditator","Méditante") );
			Rows.Add( new LOCALIZATIONRow("Sling","Sling","Fronde") );
			Rows.Add( new LOCALIZATIONRow("Assegai","Assegai","Sagaie") );
			Rows.Add( new LOCALIZATIONRow("FrozenSea","Frozen Sea","Mer de Glace") );
			Rows.Add( new LOCALIZATIONRow("TheShadow","The Shadow","L'Ombre") );
			Rows.Add( new LOCALIZATIONRow("BearGod","Bear God","Ours-Dieu") );
			Rows.Add( new LOCALIZATIONRow("Courage","Courage","Courage") );
			Rows.Add( new LOCALIZATIONRow("Talisman","Talisman","Talisman") );
			// TRAVEL is index 154 and travels is index 140. Keys are matched with case when
			// parsed, so these two are unrelated entries, and a name such as "travel" matches
			// neither of them.
			Rows.Add( new LOCALIZATIONRow("TRAVEL","TRAVEL","VOYAGE") );
			Rows.Add( new LOCALIZATIONRow("ENDTURN","END TURN","FIN DU TOUR") );
			Rows.Add( new LOCALIZATIONRow("REST","REST","REPOS") );
			Rows.Add( new LOCALIZATIONRow("Stock","Stock","Stock") );
			Rows.Add( new LOCALIZATIONRow("yourdeck","Your Deck","Pioche") );
			Rows.Add( new LOCALIZATIONRow("discardpile","Discard Pile","Défausse") );
			Rows.Add( new LOCALIZATIONRow("language","Language","Langue") );
			Rows.Add( new LOCALIZATIONRow("objectives","Objectives","Objectifs") );
			Rows.Add( new LOCALIZATIONRow("objective","Objective","Objectif") );
			Rows.Add( new LOCALIZATIONRow("pickeffect","Choose Effect","Choix d'effet") );
			Rows.Add( new LOCALIZATIONRow("nothing","NOTHING","RIEN") );
			Rows.Add( new LOCALIZATIONRow("noone","NO ONE","PERSONNE") );
			Rows.Add( new LOCALIZATIONRow("nothingleft","NOTHING LEFT","PLUS RIEN") );
			Rows.Add( new LOCALIZATIONRow("nooneleft","NO ONE LEFT","PLUS PERSONNE") );
			Rows.Add( new LOCALIZATIONRow("MediumPopup","Objective","Objectif") );
			Rows.Add( new LOCALIZATIONRow("MediumPopupDesc","On this setting, you can chose your objective. You can find the Refuge or fulfill any of the two additional objectives available, displayed on the right. You can right-click an objective to have more information. Note that some objectives require you to use and remove some resources from your deck. Good luck!","Avec ce paramètre, vous pouvez choisir votre objectif. Vous pouvez trouver le Refuge ou remplir n'importe lequel des deux objectifs additionnels, affichés à droite de l'écran. Vous pouvez faire un clic-droit sur un objectif pour obtenir des renseignements. Notez que certains objectifs vous demandent d'utiliser et de détruire certaines ressources. Bonne chance !") );
			Rows.Add( new LOCALIZATIONRow("mob_MediumPopupDesc","On this setting, you can chose your objective. You can find the Refuge or fulfill any of the two additional objectives available, displayed on the right. You can touch an objective to have more information. Note that some objectives require you to use and remove some resources from your deck. Good luck!","Avec ce paramètre, vous pouvez choisir votre objectif. Vous pouvez trouver le Refuge ou remplir n'importe lequel des deux objectifs additionnels, affichés à droite de l'écran. Vous pouvez toucher un objectif pour obtenir des renseignements. Notez que certains objectifs vous demandent d'utiliser et de détruire certaines ressources. Bonne chance !") );
			Rows.Add( new LOCALIZATIONRow("HardPopup","Multiple objectives","Objectifs multiples") );
			Rows.Add( new LOCALIZATIONRow("HardPopupDesc","Here, you have to fulfill objectives from the three available. One of them can be to find the Refuge, but take care as the game will end as soon as you find it! You can right click on an objective to have more information. Good luck!","Ici, vous devez remplir des objectifs parmis les trois disponibles. L'un d'eux peut être de trouver le Refuge mais, attention, la partie se termine dès que vous l'avez trouvé. Vous pouvez faire un clic-droit sur un objectif pour avoir des renseignements. Bonne chance !") );
			Rows.Add( new LOCALIZATIONRow("mob_HardPopupDesc","Here, you have to fulfill objectives from the three available. One of them can be to find the Refuge, but take care as the game will end as soon as you find it! You can touch an objective to have more information. Good luck!","Ici, vous devez remplir des objectifs parmis les trois disponibles. L'un d'eux peut être de trouver le Refuge mais, attention, la partie se termine dès que vous l'avez trouvé. Vous pouvez toucher un objectif pour avoir des renseignements. Bonne chance !") );
			// The texts are the same as the endless entry at index 124, but this is a separate
			// key. The two rows are independent of each other.
			Rows.Add( new LOCALIZATIONRow("EndlessPopup","Endless","Infini") );
			Rows.Add( new LOCALIZATIONRow("EndlessPopupDesc","In Endless mode, there's no Refuge. See how long you can survive!","En mode Infini, il n'y a pas de Refuge. Voyez combien de temps vous pouvez survivre !") );
			Rows.Add( new LOCALIZATIONRow("leave","Leave","Quitter") );
			Rows.Add( new LOCALIZATIONRow("charaplayable","This character is now playable in Classic Mode!","Ce personnage est maintenant disponible en mode Classique !") );
			Rows.Add( new LOCALIZATIONRow("close","Close","Fermer") );
			Rows.Add( new LOCALIZATIONRow("unlocked","New!","Nouveau!") );
			Rows.Add( new LOCALIZATIONRow("tempup","Heat","Chauffer") );
			Rows.Add( new LOCALIZATIONRow("tempupExpla","Increase temperature","Augmente la température") );
			Rows.Add( new LOCALIZATIONRow("tempdown","Cold","Refroidir") );
			Rows.Add( new LOCALIZATIONRow("tempdownExpla","Decrease temperature","Diminue la température") );
			Rows.Add( new LOCALIZATIONRow("removeExpla","Remove cards from your hand","Détruit des cartes de votre main") );
			Rows.Add( new LOCALIZATIONRow("objPriest","5 Legendary Regions","5 Régions Légendaires") );
			Rows.Add( new LOCALIZATIONRow("objPriestLong","Travel through 5 Legendary Regions with max heat","Voyagez dans 5 Régions Légendaires avec la température max") );
			Rows.Add( new LOCALIZATIONRow("PriestPopup","The Path","Le Chemin") );
			Rows.Add( new LOCALIZATIONRow("PriestPopupDesc","In this scenario, you'll see more Legendary Regions than usual. Travel through 5 of them with the max temperature. You get a +1 temperature bonus.","Dans ce scénario, vous verrez plus de Régions Légendaires que d'habitude. Voyagez dans 5 de celles-ci avec la température maximale. Vous avez un bonus de +1 sur la température.") );
			Rows.Add( new LOCALIZATIONRow("PriestOutro","The Cold doesn't come from the Frost.","Le Froid ne vient pas du Frost.") );
			Rows.Add( new LOCALIZATIONRow("Priest","Priest","Prêtre") );
			Rows.Add( new LOCALIZATIONRow("objFrigo","20 cold days","20 jours froids") );
			Rows.Add( new LOCALIZATIONRow("objFrigoLong","Stay 20 days in the lowest temperature","Restez 20 jours dans la température min") );
			Rows.Add( new LOCALIZATIONRow("FrigoPopup","The Cold","Le Froid") );
			Rows.Add( new LOCALIZATIONRow("FrigoPopupDesc","In this scenario, you have to stay 20 days in the lowest temperature. Use your powers wisely!","Dans ce scénario, vous devrez rester 20 jours dans la température la plus basse. Utilisez vos pouvoirs !") );
			Rows.Add( new LOCALIZATIONRow("FrigoOutro","The Fire will never extinguish the Frost.","Le Feu n'éteindra jamais le Frost.") );
			Rows.Add( new LOCALIZATIONRow("Frigo","Frigomancer","Frigomancienne") );
			Rows.Add( new LOCALIZATIONRow("Incantation","Incantation","Incantation") );
			Rows.Add( new LOCALIZATIONRow("next","Next","Suivant") );
			Rows.Add( new LOCALIZATIONRow("Guy","Anonymous","Anonyme") );
			Rows.Add( new LOCALIZATIONRow("unlockedall","Thanks for playing!","Merci d'avoir joué!") );
			Rows.Add( new LOCALIZATIONRow("nightmode","Night Mode","Mode Nuit") );
			Rows.Add( new LOCALIZATIONRow("ideas","Ideas","Idées") );
			Rows.Add( new LOCALIZATIONRow("events","Events","Evènements") );
			Rows.Add( new LOCALIZATIONRow("collection","Collection","Collection") );
			Rows.Add( new LOCALIZATIONRow("objRecruiter","End w/ 10 Survivors","Trouver 10 Survivants") );
			Rows.Add( new LOCALIZATIONRow("objRecruiterLong","Reach the Refuge with 10 Survivors","Trouvez le Refuge avec 10 Survivants") );
			Rows.Add( new LOCALIZATIONRow("RecruiterPopup","The Prospects","Les Recrues") );
			Rows.Add( new LOCALIZATIONRow("RecruiterPopupDesc","In this scenario, you have to find the Refuge with 10 Survivors. Morale Events will appear more often, take care! ","Dans ce scénario, vous devez trouver le Refuge avec 10 Survivants avec vous. Les Evénements de type Moral apparaîtront plus souvent que d'habitude !") );
			Rows.Add( new LOCALIZATIONRow("RecruiterOutro","The Frost is creation of the Human.","Le Frost est une création de l'Humain.") );
			Rows.Add( new LOCALIZATIONRow("Recruiter","Recruiter","Recruteur") );
			Rows.Add( new LOCALIZATIONRow("teach","Teach","Enseigner") );
			Rows.Add( new LOCALIZATIONRow("teachExpla","Turn a Survivor into a Specialist","Change un Survivant en Spécialiste") );
			Rows.Add( new LOCALIZATIONRow("steel","Steel","Acier") );
			Rows.Add( new LOCALIZATIONRow("objSkeptic","Beyond the Wall","Au-delà du Mur") );
			Rows.Add( new LOCALIZATIONRow("objSkepticLong","Reach the Wall and reach then end","Trouvez le Mur puis la fin") );
			Rows.Add( new LOCALIZATIONRow("SkepticPopup","The Wall","Le Mur") );
			Rows.Add( new LOCALIZATIONRow("SkepticPopupDesc","In this long scenario, you have to find an pass the Wall. The Regions deck will then be reset, so you'll travel 25 more times! And life after the Wall will be much different.","Dans ce long scénario, vous devez trouver et passer le Mur. Le paquet Régions sera refait, vous devrez alors voyager encore 25 fois ! Et la vie est bien différente une fois le Mur passé.") );
			Rows.Add( new LOCALIZATIONRow("SkepticOutro","The Frost can be fought.","Le Frost peut être combattu.") );
			Rows.Add( new LOCALIZATIONRow("Skeptic","Skeptic","Sceptique") );
			Rows.Add( new LOCALIZATIONRow("thewall","The Wall","Le Mur") );
			Rows.Add( new LOCALIZATIONRow("reroll","Tactics","Tactique") );
			Rows.Add( new LOCALIZATIONRow("rerollExpla","Draw a new Event card","Pioche une nouvelle carte Evénement") );
			Rows.Add( new LOCALIZATIONRow("distance","Distance","Distance") );
			Rows.Add( new LOCALIZATIONRow("legends","Legendary Regions","Régions Légendaires") );
			Rows.Add( new LOCALIZATIONRow("usestock","Use Stock Helper","Utiliser Fenêtre Stock") );
			Rows.Add( new LOCALIZATIONRow("difficulty","Difficulty:","Difficulté :") );
			Rows.Add( new LOCALIZATIONRow("customgame","Game Parameters","Paramètres du Jeu") );
			Rows.Add( new LOCALIZATIONRow("custom","Custom","Personnalisé") );
			Rows.Add( new LOCALIZATIONRow("play","Play","Jouer") );
			Rows.Add( new LOCALIZATIONRow("pet","Pet","Animal") );
			Rows.Add( new LOCALIZATIONRow("petExpla","A pet can be sacrified when you take damages","Un animal peut être sacrifié quand vous prenez un dégât") );
			Rows.Add( new LOCALIZATIONRow("mob_doubletouch","Zoom on double touch","Double touche zoom") );
			Rows.Add( new LOCALIZATIONRow("doubletouch","Zoom on double click","Double click zoom") );
			Rows.Add( new LOCALIZATIONRow("pets","Pets","Animaux") );
			Rows.Add( new LOCALIZATIONRow("Guide","Guide","Guide") );
			Rows.Add( new LOCALIZATIONRow("GuidePopup","The Guidance","La Direction") );
			Rows.Add( new LOCALIZATIONRow("GuidePopupDesc","In this scenario, you have to find the Refuge along with 4 Pets in your deck. Good luck!","Dans ce scénario, vous devez trouver le Refuge avec 4 Animaux dans votre deck. Bonne chance !") );
			Rows.Add( new LOCALIZATIONRow("GuideOutro","The Frost transforms.","Le Frost transforme.") );
			Rows.Add( new LOCALIZATIONRow("objGuide","Travel with Pets","Refuge et Animaux") );
			Rows.Add( new LOCALIZATIONRow("objGuideLong","Find the Refuge with 4 Pets","Trouvez le Refuge avec 4 Animaux") );
			Rows.Add( new LOCALIZATIONRow("WindTracer","WindTracer","Vent-Traceur") );
			Rows.Add( new LOCALIZATIONRow("WindTracerPopup","The Winds","Les Vents") );
			Rows.Add( new LOCALIZATIONRow("WindTracerPopupDesc","In this scenario, find the Refuge with only the Winds in the Event deck!","Dans ce scénario, trouvez le Refuge avec uniquement les Vents dans le paquet Evénement !") );
			Rows.Add( new LOCALIZATIONRow("WindTracerOutro","The Frost isn't the only one!","Le Frost n'est pas le seul !") );
			Rows.Add( new LOCALIZATIONRow("objWindTracer","Find the Refuge","Trouver Refuge") );
			Rows.Add( new LOCALIZATIONRow("objWindTracerLong","Travel through the Region deck.","Passez toutes les cartes Régions.") );
			Rows.Add( new LOCALIZATIONRow("killA","No Idea","Pas d'Idées") );
			Rows.Add( new LOCALIZATIONRow("killR","Resources will be left in the Region","Les Resources sont laissées dans la Région") );
			Rows.Add( new LOCALIZATIONRow("Author","Author","Auteur") );
			Rows.Add( new LOCALIZATIONRow("AuthorPopup","The Author","L'Auteur") );
			Rows.Add( new LOCALIZATIONRow("AuthorPopupDesc","Thank you for playing that much! It means so much to me. In this scenario, I made no selection so you'll have to travel through ALL the Regions. All Idea cards are available, too. I hope you'll enjoy this one last ride <3","Merci d'avoir joué autant ! C'est très important pour moi. Dans ce scénario, je n'ai fait aucune sélection, alors il faudra voyager dans TOUTES les Régions. Toutes les cartes Idée sont disponibles. J'espère que vous profiterez de ce dernier voyage <3") );
			Rows.Add( new LOCALIZATIONRow("AuthorOutro","Thank you for playing <3","Merci d'avoir joué <3") );
			Rows.Add( new LOCALIZATIONRow("objAuthor","Find your Refuge","Trouver Refuge") );
			Rows.Add( new LOCALIZATIONRow("objAuthorLong","Traval through all Regions","Passez TOUTES les cartes Régions") );
			// Index 255. T and TExpla sit near the end, far from F and fatigue. Positions follow
			// the order in which entries were added, not their meaning.
			Rows.Add( new LOCALIZATIONRow("T","Terror","Terreur") );
			Rows.Add( new LOCALIZATIONRow("TExpla","Special Fatigue card. If you have 3 of them in your hand, YOU LOSE!","Carte Fatigue spéciale. Si vous en avez 3 comme celle-ci dans votre main, vous AVEZ PERDU !") );
			Rows.Add( new LOCALIZATIONRow("exploClick","Click to continue","Cliquer pour continuer") );
			Rows.Add( new LOCALIZATIONRow("mob_exploClick","Touch to continue","Toucher pour continuer") );
			Rows.Add( new LOCALIZATIONRow("exploPlace","Choose next Region","Choisir la prochaine Région") );
			// Last entry, index 260. An entry added after it must also be appended as the last
			// rowIds member and the last rowNames string.
			Rows.Add( new LOCALIZATIONRow("exploEvent","Choose next Event","Choisir le prochain Evènement") );
		}

		/// <summary>
		/// Key names as enum members, declared in the Add order so that each member's implicit
		/// value (0, 1, 2 and so on) equals its row's index in Rows. No member sets an explicit
		/// value. Giving one would also shift the values of every member after it and break the
		/// match with Rows.
		/// </summary>
		public enum rowIds
		{
			turn,
			cost,
			costExpla,
			fatigue,
			fatigueExpla,
			actcost,
			actcostExpla,
			acteffect,
			acteffectExpla,
			Pioche,
			PiocheExpla,
			noF,
			noFExpla,
			Explo,
			killF,
			killFExpla,
			ExploExpla,
			dP,
			dPExpla,
			RExpla,
			R,
			A,
			AExpla,
			C,
			CExpla,
			Frost,
			FrostExpla,
			Place,
			PlaceExpla,
			Retenir,
			RetenirExpla,
			dS,
			dSExpla,
			E,
			EExpla,
			dM,
			dMExpla,
			sP,
			sPExpla,
			sM,
			sMExpla,
			sS,
			sSExpla,
			PV,
			PVExpla,
			effect,
			M,
			MExpla,
			P,
			PExpla,
			S,
			SExpla,
			D,
			idea,
			F,
			stuck,
			yes,
			no,
			trade,
			tradeExpla,
			contest,
			contestExpla,
			damage,
			autodestruct,
			autodestructExpla,
			remove,
			drawUpTo,
			sureDraw,
			gameover,
			gamewin,
			shortcut,
			shortcutExpla,
			tradecost,
			tradecostExpla,
			tradeeffect,
			tradeeffectExpla,
			contestcostExpla,
			contestcost,
			contesteffect,
			contesteffectExpla,
			contestLoot,
			contestLootExpla,
			weather,
			weatherExpla,
			demomode,
			checkdeck,
			checkdiscard,
			skip,
			mob_skip,
			music,
			sfx,
			options,
			tutorial,
			cont,
			classic,
			scenarios,
			exit,
			back,
			veryeasy,
			easy,
			medium,
			hard,
			impossible,
			objLeader,
			objLeaderLong,
			findRefuge,
			LeaderPopup,
			LeaderPopupDesc,
			LeaderOutro,
			newtext,
			loading,
			TrackerPopup,
			TrackerPopupDesc,
			TrackerOutro,
			father,
			fatherExpla,
			objTracker,
			objTrackerLong,
			instructions,
			leavegame,
			restart,
			removeideas,
			mob_removeideas,
			endless,
			days,
			regions,
			best,
			gameby,
			artconsultant,
			specialthanks,
			objHunter,
			objHunterLong,
			HunterPopup,
			HunterPopupDesc,
			HunterOutro,
			objMeditator,
			objMeditatorLong,
			MeditatorPopup,
			MeditatorPopupDesc,
			MeditatorOutro,
			travels,
			distanceleft,
			day,
			Hunter,
			Leader,
			Tracker,
			Meditator,
			Sling,
			Assegai,
			FrozenSea,
			TheShadow,
			BearGod,
			Courage,
			Talisman,
			TRAVEL,
			ENDTURN,
			REST,
			Stock,
			yourdeck,
			discardpile,
			language,
			objectives,
			objective,
			pickeffect,
			nothing,
			noone,
			nothingleft,
			nooneleft,
			MediumPopup,
			MediumPopupDesc,
			mob_MediumPopupDesc,
			HardPopup,
			HardPopupDesc,
			mob_HardPopupDesc,
			EndlessPopup,
			EndlessPopupDesc,
			leave,
			charaplayable,
			close,
			unlocked,
			tempup,
			tempupExpla,
			tempdown,
			tempdownExpla,
			removeExpla,
			objPriest,
			objPriestLong,
			PriestPopup,
			PriestPopupDesc,
			PriestOutro,
			Priest,
			objFrigo,
			objFrigoLong,
			FrigoPopup,
			FrigoPopupDesc,
			FrigoOutro,
			Frigo,
			Incantation,
			next,
			Guy,
			unlockedall,
			nightmode,
			ideas,
			events,
			collection,
			objRecruiter,
			objRecruiterLong,
			RecruiterPopup,
			RecruiterPopupDesc,
			RecruiterOutro,
			Recruiter,
			teach,
			teachExpla,
			steel,
			objSkeptic,
			objSkepticLong,
			SkepticPopup,
			SkepticPopupDesc,
			SkepticOutro,
			Skeptic,
			thewall,
			reroll,
			rerollExpla,
			distance,
			legends,
			usestock,
			difficulty,
			customgame,
			custom,
			play,
			pet,
			petExpla,
			mob_doubletouch,
			doubletouch,
			pets,
			Guide,
			GuidePopup,
			GuidePopupDesc,
			GuideOutro,
			objGuide,
			objGuideLong,
			WindTracer,
			WindTracerPopup,
			WindTracerPopupDesc,
			WindTracerOutro,
			objWindTracer,
			objWindTracerLong,
			killA,
			killR,
			Author,
			AuthorPopup,
			AuthorPopupDesc,
			AuthorOutro,
			objAuthor,
			objAuthorLong,
			T,
			TExpla,
			exploClick,
			mob_exploClick,
			exploPlace,
			/// <summary>
			/// Last member, value 260, which equals Rows.Count - 1. A larger integer can still be
			/// cast to rowIds, but no row exists at that index.
			/// </summary>
			exploEvent
		}

		/// <summary>
		/// Reading Instance is what builds the table. The first access to
		/// NestedLOCALIZATION.instance runs that class's type initializer, which calls the private
		/// constructor once. Every later read returns the same object, including its Rows list.
		/// </summary>
		public static LOCALIZATION Instance
		{
			get { return NestedLOCALIZATION.instance; }
		}

		/// <summary>
		/// Holds the instance in a separate nested class so that the table is built when Instance
		/// is first read, not at some earlier point when the outer type is merely touched.
		/// </summary>
		private class NestedLOCALIZATION
		{
			/// <summary>
			/// Left empty on purpose. Declaring a static constructor keeps C# from marking the
			/// class beforefieldinit, so the runtime initializes the field on first access rather
			/// than at an earlier moment of its choosing. The runtime runs a type initializer once
			/// per type, so concurrent first reads of Instance still produce one table.
			/// </summary>
			static NestedLOCALIZATION ()
			{
			}

			/// <summary>
			/// Set by the field initializer, which runs as part of the type initializer above. It
			/// is readonly, so the reference cannot be replaced afterwards.
			/// </summary>
			internal static readonly LOCALIZATION instance = new LOCALIZATION();
		}

		/// <summary>
		/// Looks up a row by key name and returns it as IGoogle2uRow, for code that handles tables
		/// through the Google2u interfaces. On success it returns the same object that
		/// GetRow(string) returns for that name.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Starts as null, so a failed lookup returns null instead of throwing; callers need to
			// check the result.
			IGoogle2uRow row = null;
			try
			{
				// Enum.Parse maps the name to a rowIds member, and that member's value is the
				// index. For example, "Frost" becomes rowIds.Frost, which is 25, giving Rows[25].
				// Enum.Parse also accepts a numeric string, so "5" returns Rows[5], the actcost
				// row. It also accepts a comma list such as "cost, costExpla" and ORs the values:
				// 1 | 2 = 3, which gives the fatigue row.
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				// Reached for a name that is not a member, including a case mismatch or an empty
				// string. It is also reached for null input, because ArgumentNullException derives
				// from ArgumentException. A numeric string past the last member, such as "999",
				// parses without error, but the list indexer then throws
				// ArgumentOutOfRangeException, which is also an ArgumentException and ends up
				// here.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Either the row at the parsed index or null after a logged error.
			return row;
		}

		/// <summary>
		/// Same lookup as GetGenRow(string) without the parsing step: the enum value is the index.
		/// The result is returned as IGoogle2uRow.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				// For any declared rowIds member the cast gives a value from 0 to 260, all within
				// Rows. For example, rowIds.yes is 56, so this reads Rows[56].
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException error)
			{
				Debug.LogError( in_RowID + " not found: " + error.Message);
			}
			return row;
		}

		/// <summary>
		/// Typed counterpart of GetGenRow(rowIds). It does the same index lookup but returns the
		/// concrete LOCALIZATIONRow, so callers need no cast.
		/// </summary>
		public LOCALIZATIONRow GetRow(rowIds in_RowID)
		{
			LOCALIZATIONRow row = null;
			try
			{
				// rowIds.turn casts to 0, the first index, and rowIds.exploEvent casts to 260, the
				// last.
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException error)
			{
				Debug.LogError( in_RowID + " not found: " + error.Message);
			}
			return row;
		}

		/// <summary>
		/// String form of GetRow. It parses the key the same way as GetGenRow(string) but returns
		/// LOCALIZATIONRow. If either string lookup changes how it parses keys, the other should
		/// change with it so both return the same entry for a given name.
		/// </summary>
		public LOCALIZATIONRow GetRow(string in_RowString)
		{
			LOCALIZATIONRow row = null;
			try
			{
				// Names are matched with case. "Frost" finds index 25 and "TRAVEL" finds index
				// 154, while "frost" or "travel" are not members and end in the catch below.
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				// Logs the rejected name and leaves row as null. The method does not rethrow, so
				// an unknown key shows up only in the log and as a null result.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// The matching row, or null if the lookup failed.
			return row;
		}

	}
}
