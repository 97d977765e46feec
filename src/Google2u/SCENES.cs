/*
 * Holds the game's narrative lines as fifty-two rows, each with English text and a French
 * translation, behind one shared instance built on first use of Instance. Rows are grouped by a
 * name prefix followed by a running number, such as intro0 to intro4. Lookup by rowIds value or by
 * name converts the key to an ordinal and indexes Rows, so the enum, rowNames and the Add calls
 * must list the same names in the same order. Unknown names are logged and give null.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
  
namespace Google2u { 
  public sealed class SCENES : IGoogle2uDB 
  {
    /// <summary>
    /// Each member's ordinal is its row's index in Rows: intro0 to intro4 are 0–4, leader0 to
    /// leader3 are 5–8, and so on up to author16 at 51. Adding a scene means adding a member here,
    /// a name in rowNames and an Add call, all at the same position.
    /// </summary>
    public enum rowIds
    {
      intro0, 
      intro1, 
      intro2, 
      intro3, 
      intro4, 
      /// <summary>
      /// The leader group starts at ordinal 5, right after the five intro members.
      /// </summary>
      leader0, 
      leader1, 
      leader2, 
      leader3, 
      /// <summary>
      /// The hunter group takes ordinals 9–11.
      /// </summary>
      hunter0, 
      hunter1, 
      hunter2, 
      /// <summary>
      /// The tracker group takes ordinals 12–15.
      /// </summary>
      tracker0, 
      tracker1, 
      tracker2, 
      tracker3, 
      /// <summary>
      /// The meditator group takes ordinals 16–17.
      /// </summary>
      meditator0, 
      meditator1, 
      /// <summary>
      /// The priest group takes ordinals 18–19.
      /// </summary>
      priest0, 
      priest1, 
      /// <summary>
      /// The frigo group takes ordinals 20–21.
      /// </summary>
      frigo0, 
      frigo1, 
      /// <summary>
      /// The recruiter group takes ordinals 22–25.
      /// </summary>
      recruiter0, 
      recruiter1, 
      recruiter2, 
      recruiter3, 
      /// <summary>
      /// The skeptic group takes ordinals 26–29.
      /// </summary>
      skeptic0, 
      skeptic1, 
      skeptic2, 
      skeptic3, 
      /// <summary>
      /// The guide group takes ordinals 30–32.
      /// </summary>
      guide0, 
      guide1, 
      guide2, 
      /// <summary>
      /// The windtracer group takes ordinals 33–34.
      /// </summary>
      windtracer0, 
      windtracer1, 
      /// <summary>
      /// The author group takes ordinals 35–51. With seventeen members it is the largest group.
      /// </summary>
      author0, 
      author1, 
      author2, 
      author3, 
      author4, 
      author5, 
      author6, 
      author7, 
      author8, 
      author9, 
      author10, 
      author11, 
      author12, 
      author13, 
      author14, 
      author15, 
      author16
    };
    
	/// <summary>
	/// Lists the same fifty-two names as rowIds in the same order, so rowNames[i] is the name of
	/// Rows[i].
	/// </summary>
	public string[] rowNames = {
		"intro0", 
		"intro1", 
		"intro2", 
		"intro3", 
		"intro4", 
		"leader0", 
		"leader1", 
		"leader2", 
		"leader3", 
		"hunter0", 
		"hunter1", 
		"hunter2", 
		"tracker0", 
		"tracker1", 
		"tracker2", 
		"tracker3", 
		"meditator0", 
		"meditator1", 
		"priest0", 
		"priest1", 
		"frigo0", 
		"frigo1", 
		"recruiter0", 
		"recruiter1", 
		"recruiter2", 
		"recruiter3", 
		"skeptic0", 
		"skeptic1", 
		"skeptic2", 
		"skeptic3", 
		"guide0", 
		"guide1", 
		"guide2", 
		"windtracer0", 
		"windtracer1", 
		"author0", 
		"author1", 
		"author2", 
		"author3", 
		"author4", 
		"author5", 
		"author6", 
		"author7", 
		"author8", 
		"author9", 
		"author10", 
		"author11", 
		"author12", 
		"author13", 
		"author14", 
		"author15", 
		"author16"
	};
    /// <summary>
    /// Filled once by the constructor. Each entry's position must match its rowIds ordinal, since
    /// lookups index the list directly.
    /// </summary>
    public List<SCENESRow> Rows = new List<SCENESRow>();
  
    /// <summary>
    /// Rows are added in rowIds order. The first argument of each SCENESRow is the row name, which
    /// the row constructor does not keep, so position alone ties a row to its key.
    /// </summary>
    private SCENES()
    {
		Rows.Add(new SCENESRow("intro0", "The Frost is walking, always, leaving stone and dust behind it.", "Le Frost marche, toujours, laissant pierre et poussière derrière lui."));
		Rows.Add(new SCENESRow("intro1", "So we too, walk, amongst the stone and the dust.", "Alors nous marchons aussi, parmi la pierre et la poussière."));
		// The trailing space in the English text is removed by the row constructor's Trim, so the
		// stored line ends at "grandfathers.".
		Rows.Add(new SCENESRow("intro2", "And we survive. We have our ways, taught by the Story Stones, carved by our fathers and grandfathers. ", "Et nous survivons. Nos traditions nous viennent des Pierres-Histoires, gravées par nos parents et nos grands-parents."));
		Rows.Add(new SCENESRow("intro3", "I've been walking my whole life. And if the Spirits of the Great Wind allow me, I'll be able to reach the Refuge, The One place where the Frost never goes.", "J'ai marché toute ma vie. Et si les Esprits du Grand Vent me le permettent, j'atteindrai le Refuge, le Lieu où le Frost ne va pas."));
		Rows.Add(new SCENESRow("intro4", "This is my story. May it be carved on a Story Stone and passed upon my sons, my grandsons, and those who will come after.", "C'est mon histoire. Qu'elle soit gravée sur une Pierre-Histoire et transmise à mes enfants, mes grands-enfants, et ceux qui viendront après."));
		Rows.Add(new SCENESRow("leader0", "Together we can do it", "Ensemble, nous y arriverons"));
		Rows.Add(new SCENESRow("leader1", "Someday, we'll find the Refuge. I promise. ", "Un jour, nous irons au Refuge. Je promets."));
		Rows.Add(new SCENESRow("leader2", "Then my words will turn from guidance to love.", "Et mes mots ne seront plus instructions, mes mots seront amour."));
		Rows.Add(new SCENESRow("leader3", "May I live up to that promise...", "Puissé-je vivre à en tenir cette promesse..."));
		Rows.Add(new SCENESRow("hunter0", "We met once", "Nous nous sommes rencontrés, une fois."));
		Rows.Add(new SCENESRow("hunter1", "The Frost was close, and you were silent. I got scared.", "Le Frost était proche, et tu étais silencieux. J'ai eu peur."));
		Rows.Add(new SCENESRow("hunter2", "I won't be scared anymore. You're no God to me, and no prey can escape from me", "Je n'aurai plus peur, jamais. Tu n'es pas un Dieu pour moi, et aucune proie ne peut m'échapper."));
		Rows.Add(new SCENESRow("tracker0", "Where did you go, father?", "Où es-tu, Père ?"));
		Rows.Add(new SCENESRow("tracker1", "Does the Frost exist where you are now?", "Y a-t-il le Frost là où tu es ?"));
		Rows.Add(new SCENESRow("tracker2", "And what do I do? Does the thing that killed you can be killed in return? ", "Que fais-je maintenant ? La chose qui t'as tuée, peut-elle être tuée ?"));
		Rows.Add(new SCENESRow("tracker3", "Should I avenge you?", "Devrais-je te venger ?"));
		Rows.Add(new SCENESRow("meditator0", "Thoughts, feelings and sounds pass by", "Les pensées, les sentiments et les sons passent"));
		Rows.Add(new SCENESRow("meditator1", "As clouds, snowflakes and pain in the heart of the Frost.", "Comme les nuages, les flocons et la douleur, au coeur du Frost."));
		// The quotation opened here with an escaped quote closes in priest1, so the quote is
		// complete only when both rows are shown together.
		Rows.Add(new SCENESRow("priest0", "\"Become the Torches that shall light our Path,", "\"Devenez les Torches qui éclairent notre voie,"));
		Rows.Add(new SCENESRow("priest1", "Be touched by the Fire, guide us through the dark.\" -The Tablet of Blazes", "Touchés par le Feu, guidez-nous dans le noir\" -La Tablette des Brasiers"));
		// Like priest0 and priest1, this quotation opens here and closes in frigo1.
		Rows.Add(new SCENESRow("frigo0", "\"At the dawn of the world, a human looked into the Frost.", "\"A la naissance du monde, un humain regarda dans le Frost."));
		Rows.Add(new SCENESRow("frigo1", "Intrigued and passionate, the Frost started following humans to unveil the mystery of their soul.\" -Teachings of the Cold", "Intrigué et passionné, le Frost commença à suivre les humains pour découvrir le secret de leur âme.\" -Savoirs du Froid"));
		Rows.Add(new SCENESRow("recruiter0", "I come from beyond the Wall.", "Je viens de l'autre côté du Mur."));
		Rows.Add(new SCENESRow("recruiter1", "We've managed to build something stable there. We've got houses, farms, everything.", "On a réussi à construire quelque chose là-bas. On a des maisons, des fermes, tout."));
		Rows.Add(new SCENESRow("recruiter2", "The Wall is tall and solid enough to keep us safe from the Frost. Who built it ? I don't know.", "Le Mur est assez grand et solide pour nous protéger du Frost. Qui l'a construit ? Je ne sais pas."));
		Rows.Add(new SCENESRow("recruiter3", "The only we're missing is workforce. This is why we need YOU.", "La seule chose dont nous manquons, c'est de main d'oeuvre. Voilà pourquoi on a besoin de TOI."));
		Rows.Add(new SCENESRow("skeptic0", "I don't believe in the Refuge. It's something people made up to keep hope.", "Je ne crois pas au Refuge. C'est quelque chose que les gens ont inventé pour garder espoir."));
		Rows.Add(new SCENESRow("skeptic1", "What I saw with my eyes is the Wall, though. And it's been made by humans, that I can tell.", "Ce que j'ai vu de mes yeux, c'est le Mur. Ca a été construit par des humains, je peux vous le dire."));
		Rows.Add(new SCENESRow("skeptic2", "And I saw people coming from beyond the Wall. Well equipped, and well armed.", "Et j'ai vu des gens venir d'au delà du Mur. Bien équipés, et bien armés."));
		Rows.Add(new SCENESRow("skeptic3", "So I say, let's find them, and let's find out how they manage to survive the Frost!", "Alors je dis : trouvons-les, ces gens. Et découvrons comment ils survivent au Frost !"));
		Rows.Add(new SCENESRow("guide0", "They say the Frost turns humans in something else.", "On dit que le Frost transforme les humains en quelque chose d'autre."));
		Rows.Add(new SCENESRow("guide1", "I say the Frost merely awakes what's been there all along.", "Je dis que le Frost réveille juste ce qui était là tout du long."));
		Rows.Add(new SCENESRow("guide2", "Our kind is the only one. The living kind. Let's gather and live through the Frost.", "Notre race est la seule. La race du vivant. Rassemblons-nous et vivons avec le Frost."));
		Rows.Add(new SCENESRow("windtracer0", "Only a fool would think that the Frost is the only Wind Spirit travelling our world...", "Seul un idiot penserait que le Frost est le seul Esprit Vent parcourant notre monde..."));
		Rows.Add(new SCENESRow("windtracer1", "There's many more, and all of them are beautiful. Let's meet them all!", "Il y en a plein d'autres, et ils sont tous beaux. Rencontrons-les tous !"));
		// First of the seventeen author rows, at ordinal 35.
		Rows.Add(new SCENESRow("author0", "Dear player. If you're reading this, it means you've spent hours on Frost. For that I want to thank you deeply.", "Cher joueur. Si vous lisez cela, c'est que vous avez passé quelques heures sur Frost. Et pour cela, je vous remercie."));
		Rows.Add(new SCENESRow("author1", "This text is going to be a bit personal.", "Ce texte va être assez personnel."));
		Rows.Add(new SCENESRow("author2", "I've spent 2 years working on Frost, but I've been obsessed by the core concept for more than 5 years.", "J'ai passé 2 ans à travailler sur Frost, mais l'idée principale a commencé à m'obséder il y a plus de 5 ans."));
		Rows.Add(new SCENESRow("author3", "Since the first time I came up with the concept of Frost, I've started meditation and a therapy. It's very interesting to take a look back to this Frost idea now.", "Depuis que j'ai pensé à Frost pour la première fois, j'ai commencé à pratiquer la méditation et j'ai suivi une thérapie. C'est très intéressant de prendre du recul sur Frost maintenant."));
		Rows.Add(new SCENESRow("author4", "In some ways, the main themes, the Frost and the Refuge are deeply rooted in my own personal psychology.", "Les principaux thèmes, le Frost et le Refuge, sont des thèmes profondément enracinés dans ma psychologie personnelle."));
		Rows.Add(new SCENESRow("author5", "I've realized that I've spent much of my time running away from the world, always trying to find some kind of refuge from the pressure.", "J'ai réalisé que j'ai passé beaucoup de temps dans ma vie à fuir le monde, à toujours chercher une sorte de refuge pour me protéger de la pression."));
		Rows.Add(new SCENESRow("author6", "The world and the society feel like freezing and overwhelming storms to me, often.", "Le monde et la société me semblent être des tempêtes, glaçantes et étouffantes."));
		Rows.Add(new SCENESRow("author7", "Without thinking about it, I wrote Frost as much as I wrote my very own personal story. ", "Sans même y penser, j'ai écrit Frost comme si j'écrivais mon histoire personnelle."));
		Rows.Add(new SCENESRow("author8", "And somehow, I secretly hoped someone out there would read it. ", "Et, en secret, j'espérais que quelqu'un, quelque part, puisse la lire."));
		Rows.Add(new SCENESRow("author9", "And there you are.", "Et vous voilà."));
		Rows.Add(new SCENESRow("author10", "And I'm wondering, did you play this long because somehow my story resonated with yours?", "Et je me demande, avez-vous joué si longtemps parce que quelque part mon histoire résonnait avec la vôtre ?"));
		Rows.Add(new SCENESRow("author11", "Are you, too, walking away from the freezing pain in the hope of finding your Refuge?", "Etes-vous aussi en train de fuir cette douleur glaçante dans l'espoir de trouver votre Refuge ?"));
		Rows.Add(new SCENESRow("author12", "If so, I truly hope you'll be able to find peace in this world. ", "Si c'est le cas, j'espère sincèrement que vous trouverez la paix dans ce monde."));
		Rows.Add(new SCENESRow("author13", "Because, what I've learnt during this journey is that there's no refuge.", "Parce que, ce que j'ai appris pendant cette aventure, c'est qu'il n'y pas de refuge."));
		Rows.Add(new SCENESRow("author14", "There's only us, walking slowly toward it.", "Il n'y a que nous tous, qui marchont lentement dans l'espoir de le trouver."));
		Rows.Add(new SCENESRow("author15", "I wish we could stop and rest, and forget the fear for a while.", "Je souhaite que nous puissions nous arrêter et nous reposer, et oublier cette peur pendant un moment."));
		// Last row, at ordinal 51; GetRow(rowIds.author16) and GetRow("author16") both return it.
		Rows.Add(new SCENESRow("author16", "Thanks for reading my story, dear player. May you find peace, may you be happy, may you be safe. With love, Alex.", "Merci d'avoir lu cette histoire, cher joueur. Puissiez-vous trouver la paix, puissiez-vous être heureux. Avec amour, Alex."));
    }

    private class NestedSCENES
   {
      /// <summary>
      /// Built once by the runtime when the nested type is first used, which runs the constructor
      /// above and its fifty-two Add calls.
      /// </summary>
      internal static readonly SCENES instance = new SCENES();
   }
   
   public static SCENES Instance
   {
       get
       {
           return NestedSCENES.instance;
       }
   }

    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      IGoogle2uRow __row = null;
      try {
        // Names are matched case-sensitively: "intro0" returns the first row, while "Intro0" or ""
        // logs an error and returns null. A numeric string such as "60" parses, then indexing past
        // the 52 rows throws ArgumentOutOfRangeException, which the ArgumentException catch also
        // handles.
        __row = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(ArgumentException) {
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return __row;
    }

    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
      IGoogle2uRow __row = null;
      try {
        // A defined rowIds value always lands on an existing row, because the enum has exactly as
        // many members as Add calls.
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public SCENESRow GetRow(rowIds in_RowID)
    {
      SCENESRow __row = null;
      try {
        // Returns the typed SCENESRow, so callers can read _text and _fr directly instead of going
        // through GetStringData.
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public SCENESRow GetRow(string in_RowString)
    {
      SCENESRow __row = null;
      try {
        // Parses and fails the same way as GetGenRow(string), but the result is typed as
        // SCENESRow.
        __row = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(ArgumentException) {
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return __row;
    }
  }
}
