/*
 * Holds a static table of UI strings keyed by lower-case identifiers, with English, German and
 * French text for each key, and picks one language for the whole app. Awake chooses the language
 * from the device language. Init fills the table through the Insert overloads. Get builds the
 * table on its first call, then returns the text for the current language or a fallback. All of
 * this state is static, so every caller shares the same table and language, whether or not a
 * LanguageManager exists in the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LanguageManager : MonoBehaviour {

	/// <summary>
	/// Cached scene instance for the Instance property; the translation table does not depend on
	/// it.
	/// </summary>
	private static LanguageManager instance;
	/// <summary>
	/// Current display language read by Get; it starts as FR and Awake overwrites it from the
	/// device language.
	/// </summary>
	public static LanguageType language = LanguageType.FR;

	/// <summary>
	/// Maps each key to its per-language texts; it stays null until Init runs, and Get triggers
	/// Init on first use.
	/// </summary>
	private static IDictionary<string, IDictionary<LanguageType, string>> translations;

	/// <summary>
	/// Searches the scene on first access and caches the result; if no LanguageManager exists, it
	/// returns null and searches again on every later access.
	/// </summary>
	public static LanguageManager Instance {
		get {
			if( instance == null ) {
				instance = FindObjectOfType( typeof(LanguageManager) ) as LanguageManager;
			}
			return instance;
		}
	}

	/// <summary>
	/// Only a French system language selects FR; every other language, English included, selects
	/// DE, so Awake itself never chooses EN.
	/// </summary>
	private void Awake(){
	
		if( Application.systemLanguage == SystemLanguage.French ) {
			language = LanguageType.FR;
		} else {
			language = LanguageType.DE;
		}

		if( Application.isEditor ) {
			Debugger.Log( "System language : " + Application.systemLanguage.ToString() );
		}

	}

	/// <summary>
	/// Fills the English text with a placeholder built from the key, e.g. "button_back" gets
	/// "button_back_en".
	/// </summary>
	private static void Insert( string pkey, string pde, string pfr ) {
		Insert( pkey, pkey + "_en", pde, pfr );
	}

	/// <summary>
	/// Must run after Init has created the table. A duplicate key keeps the first entry and logs an
	/// error, and the new texts are discarded.
	/// </summary>
	private static void Insert( string pkey, string pen, string pde, string pfr ) {

		IDictionary<LanguageType, string> values = new Dictionary<LanguageType, string>();
		values.Add( LanguageType.EN, pen );
		values.Add( LanguageType.DE, pde );
		values.Add( LanguageType.FR, pfr );

		if( !translations.ContainsKey( pkey ) ) {
			translations.Add( pkey, values );
		} else {
			Debug.LogError( "Language Manager : Key[" + pkey + "] already exists!" );
		}

	}

	/// <summary>
	/// Falls back to the key itself in the caller's original casing, because the other overload
	/// lower-cases only its local copy.
	/// </summary>
	public static string Get( string pkey ) {
		return Get( pkey, pkey );
	}

	/// <summary>
	/// Lower-cases the key before lookup, so "Button_Back" finds "button_back"; this matches only
	/// because every inserted key is already lower-case. A missing key returns rval unchanged.
	/// </summary>
	public static string Get( string pkey, string rval ) {

		if( translations == null ) {
			Init();
		}

		pkey = pkey.ToLower();

		if( translations.ContainsKey( pkey ) ) {
		
			// Each entry holds exactly EN, DE and FR, so this indexer throws KeyNotFoundException
			// if language is set to any other value.
			return translations[pkey][language];
	
		}

		return rval;

	}

	/// <summary>
	/// Replaces the whole table, so calling it again rebuilds every entry from scratch instead of
	/// triggering duplicate-key errors.
	/// </summary>
	public static void Init() {

		translations = new Dictionary<string, IDictionary<LanguageType, string>>();

		// Per-language shop address; UIButtonOpenUrl opens it when its urlKey field names this
		// key.
		Insert( "url_shop"				, "http://fondue-shop.example/spielset"
										, "http://fondue-shop.example/le-kit" );

		Insert( "challenge_header"		, "Zeit für die nächste Karte"
										, "C'est le moment de la prochaine carte." );

		Insert( "challenge_01"			, "Alle, auf deren Teller mehr als 2 Brotstücke liegen, ziehen eine Karte."
										, "Tous ceux qui ont plus de deux morceaux de pain sur leur assiette tirent une carte." );

		Insert( "challenge_02"			, "Alle, die beim Alarm mit der Gabel im Fondue gerührt haben, ziehen eine Karte."
										, "Tous ceux qui remuaient la fondue quand la sonnerie a retenti tirent une carte." );

		Insert( "challenge_03"			, "Alle, die keine Cornichons mögen, ziehen eine Karte."
										, "Tous ceux qui n’aiment pas les cornichons tirent une carte." );

		Insert( "challenge_04"			, "Der/die Älteste der Fonduerunde zieht eine Karte."
										, "Le/la plus âgé/e des convives tire une carte." );

		Insert( "challenge_05"			, "Alle Männer und Buben ziehen eine Karte."
										, "Tous les garçons et les hommes tirent une carte." );

		Insert( "challenge_06"			, "Alle Frauen und Mädchen ziehen eine Karte."
										, "Toutes les filles et les femmes tirent une carte." );

		Insert( "challenge_07"			, "Alle, deren Glas gerade leer ist, ziehen eine Karte."
										, "Tous ceux dont le verre est vide tirent une carte." );

		Insert( "challenge_08"			, "Der/die Jüngste am Tisch darf bestimmen, wer eine Karte ziehen muss."
										, "Le ou la plus jeune à table a le droit de dire qui doit tirer une carte." );

		Insert( "challenge_09"			, "Jetzt zieht die ganze Fonduerunde eine Karte."
										, "A présent, tous les convives tirent une carte." );

		Insert( "challenge_10"			, "Alle, deren Gabel gerade abgelegt ist, ziehen eine Karte."
										, "Tous ceux dont le pic était à l’instant posé sur la table tirent une carte." );






		// Uses the four-argument overload, so the English text is set explicitly instead of the
		// generated placeholder.
		Insert( "button_start_timer"	, string.Empty
										, "Spiel starten"
										, "Commencer le jeu" );

		Insert( "button_stop_alarm"		, "Alarm stoppen"
										, "Arrêter l'alarme" );

		Insert( "button_apply"			, "Übernehmen"
										, "Appliquer" );

		Insert( "button_back"			, "Zurück"
										, "Retour" );

		Insert( "button_shop"			, "Zum Shop"
										, "Aller à la boutique" );

		Insert( "button_continue"		, "Weiter"
										, "Suivant" );




		Insert( "toggle_on"				, "Ein"
										, "oui" );

		Insert( "toggle_off"			, "Aus"
										, "non" );






		Insert( "settings_header"		, "Einstellungen."
										, "Paramétrages." );

		Insert( "settings_alarm_header"	, "Alarm"
										, "Alarme" );

		Insert( "settings_alarm_audio"	, "Ton"
										, "Son" );

		Insert( "settings_alarm_vibra"	, "Vibration"
										, "Vibration" );




		Insert( "settings_timeframe_header"	, "Zeitraum"
											, "Intervalle de temps" );

		Insert( "settings_timeframe_desc"	, "Die Dauer bis zum nächsten Alarm ist zufällig. Bestimmen Sie hier die Zeitspanne."
											, "Le temps jusqu’au prochain déclenchement de l’alarme est aléatoire. Définissez ici l'intervalle." );






		Insert( "info_header"		, "Informationen."
									, "Informations." );

		Insert( "info_list_rules"	, "Spielregeln"
									, "Règles du jeu" );

		Insert( "info_list_collect"	, "Spielkarten sammeln"
									, "Collectionner les cartes à jouer" );

		Insert( "info_list_order"	, "Spielset bestellen"
									, "Commander le kit de jeu" );

		Insert( "info_list_legal"	, "Impressum"
									, "Mentions légales" );





		Insert( "info_rules_header"	, "Das Brotverlier-Spiel."
									, "Le jeu du pain perdu." );

		// The bracketed sup tags and the \n line breaks are stored as written and Get returns them
		// untouched, so the label that shows the text decides how they render.
		Insert( "info_rules_text"	, "Wer beim Fondue essen sein Brot verliert, gabelt sich traditionellerweise eine Strafe auf. Jetzt gibts mit dieser App von Ixvovex[sup]®[/sup] Fondue noch mehr Gelegenheiten für abwechslungsreiche Strafen.\n\nStarten Sie einfach den Zufallsalarm und beginnen Sie Ihren spielerischen Fondueplausch. Sobald der unvorhersehbare Alarm innerhalb des von Ihnen definierten Zeitraums losgeht, erfahren Sie auf dem Bildschirm, wem die zufällige Strafe gilt. Die Betroffenen müssen dann eine Ereigniskarte ziehen. Mit einem Klick auf «Weiter» starten Sie den nächsten Zufallsalarm – das unberechenbare Spiel beginnt von vorne.\n\nZusätzlich gilt natürlich jederzeit die Grundregel: Wer sein Brot verliert, zieht eine Karte.\n\nViel Spass und Bon App..."
									, "Celui qui perd son bout de pain en mangeant une fondue reçoit traditionnellement un gage. Maintenant avec cette application de Fondue Ixvovex[sup]®[/sup], vous avez encore plus de possibilités de diversifier les gages. \n\nMettez simplement le minuteur aléatoire en marche et commencez votre repas de fondue ludique. Dès que l'alarme se déclenchera à un moment quelconque durant l'intervalle que vous avez défini, vous pourrez lire sur l'écran qui a un gage. Les personnes concernées devront tirer une carte événement. En cliquant sur «Suivant», vous lancez la prochaine alarme aléatoire – le jeu de hasard recommence depuis le début. \n\nBien entendu, la règle de base s’applique également: celui qui perd son bout de pain tire une carte. Amusez-vous bien et bon app..." );


		Insert( "info_collect_header", "Spielkarten sammeln."
									, "Collectionner les cartes à jouer." );

		Insert( "info_collect_text", "Brot verloren? Karte ziehen! Jetzt finden Sie in jeder Ixvovex[sup]®[/sup] Fondue-Packung 3 von 27 Ereigniskarten mit unterschiedlichen Strafen zum Sammeln. Je mehr Karten Sie haben, desto abwechslungsreicher werden die Bestrafungen."
									, "Perdu un bout de pain? Dès maintenant vous trouverez dans chaque paquet de Fondue Ixvovex[sup]®[/sup] 3 des 27 cartes événement avec des gages différents. Plus vous avez de cartes, plus les gages sont variés." );


		// The French header carries an explicit line break that the German header does not.
		Insert( "info_order_header"	, "Spielset bestellen."
									, "Commander le kit \nde jeu." );

		Insert( "info_order_text"	, "Wenn Sie sich gleich alle Karten auf einmal wünschen, können Sie das komplette Spielset bequem online beziehen – für Ihre eigene Fonduerunde oder als originelles Gastgeschenk. Es besteht aus 30 hochwertigen Ereigniskarten, traditionellem Zufallswecker «Albert» und 2 Ixvovex[sup]®[/sup] Fondue-Packungen. Im Set enthalten sind auch 3 exklusive Sennen-Joker, die es nicht zum Sammeln gibt."
									, "Si vous voulez avoir dès maintenant toutes les cartes en même temps, vous pouvez très facilement vous procurer le jeu de cartes complet en ligne – pour votre propre soirée fondue ou pour faire un cadeau original si vous êtes invité. Il se compose de 30 cartes événement de qualité, d’un réveil aléatoire «Albert» traditionnel et de 2 paquets de fondue Ixvovex[sup]®[/sup]. Le kit comprend également 3 alpagistes jokers exclusifs, qui ne figurent pas dans la série de cartes à collectionner." );





		Insert( "legal_header"		, "Impressum."
									, "Mentions légales." );

		Insert( "legal_concept"		, "Konzeption:"
									, "Conception:" );

		Insert( "legal_realisation"	, "Realisation:"
									, "Réalisation:" );

		Insert( "legal_order_of"	, "Im Auftrag von:"
									, "Ordre:" );

	}

}
