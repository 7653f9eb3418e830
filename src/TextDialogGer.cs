using UnityEngine;

public class TextDialogGer : TextBase, InterfaceTranslate 
{		
 	public void GetText(int id)
	{
		switch(id)
		{
			// Ids 1 to 10 hold the first exchange, in which the contact offers the first job and a
			// crowbar.
			case 1:
				returnString = 	"Hey, Pashkevich. Was läuft?";
			break;

			case 2:
				returnString = 	"Hallo alter Freund, wie kann ich dir helfen? Brauchst du Gitarrenseiten?";
			break;

			case 3:
				returnString = 	"Ich mische wieder mit. Dieses ehrliche Leben ist Blödsinn. Ich brauche deine Hilfe.";
			break;

			case 4:
				returnString = 	"Tolle Nachricht, Picklock ist zrück! Wie du weißt, bin ich nicht mehr in der Szene aktiv. Mal schauen, was ich für dich habe...";
			break;

			case 5:
				returnString = 	"Wie wär's mit einer kleinen Nähfabrik? Kein Alarm, keine Kameras. Brich einfach leise ein und achte auf den müden Sicherheitsmann.";
			break;

			case 6:
				returnString = 	"Großartig. Das Ziel?";
			break;

			case 7:
				returnString = 	"Normalerweise nähen sie japanische Kleider von höchster Qualität. Wenn du Glück hast, kannst du eine maßgeschneiderte Jacke abgreifen. Die ist selten und sehr teuer.";
			break;

			case 8:
				returnString = 	"Klingt toll, aber mir fehlen die Werkzeuge.";
			break;

			case 9:
				returnString = 	"Erstmal kann ich dir eine Brechstange geben. Bald kriegst du das richtig gute Werkzeug.";
			break;

			case 10:
				returnString = 	"Danke, Zeit für die Arbeit.";
			break;



			// Ids 11 to 16 are short exchanges with the contact. Ids 17 to 21 are lines the thief
			// speaks alone about the neighbours' house, so not every id in this group belongs to
			// the two-person talk.
			case 11:
				returnString = 	"Hallo, was Neues?";
			break;

			case 12:
				returnString = 	"Hallo, noch nicht. Werde erstmal mit der anderen Mission fertig.";
			break;

			case 13:
				returnString = 	"Ich bin auf deiner Seite.";
			break;

			case 14:
				returnString = 	"Wow, du hast Pizza mitgebracht. Tolles Timing. Aston Villa gegen Manchester City, das große Finale. Passt gut zu ein wenig Alk, Lust mitzuschauen?";
			break;

			case 15:
				returnString = 	"Sorry, ich sollte wieder an die Arbeit gehen.";
			break;

			case 16:
				returnString = 	"Klar, aber gerade ist keine Arbeit verfügbar.";
			break;

			case 17:
				returnString = 	"Gestern sind meine Nachbarn in den Familienurlaub gefahren. Ich brauche keine Werkzeuge, meine Nachbarn sind wirklich rücksichtsvoll und haben immer einen Schlüssel im Blumentopf neben dem Haus.";
			break;

			case 18:
				returnString = 	"Jap, da ist es. Ich kann es garnicht erwarten.";
			break;

			case 19:
				returnString = 	"Ich suche nach wertvollen Dingen und natürlich nach Geld.";
			break;

			case 20:
				returnString = 	"Alles klar, ich könnte für heute gehen oder weitersuchen.";
			break;

			case 21:
				returnString = 	"Jap, ich bin wieder im Geschäft - ich kann das Geld schon riechen. Pashkevich, natürlich. Er wird mir Werkzeuge und Tipps geben.";
			break;



			// Ids 22 to 36 hold two job briefings in a row: the butcher's shop and the cinema.
			case 22:
				returnString = 	"Hey Kumpel, großartige Arbeit. Jedenfalls sagen das die Zeitungen.";
			break;

			case 23:
				returnString = 	"Wir haben noch nicht mal angefangen, richtig?";
			break;

			case 24:
				returnString = 	"Während du gearbeitet hast, habe ich mir alle Mühe gegeben dir einen Job zu suchen. Ich war erfolgreich.";
			break;

			case 25:
				returnString = 	"Ich bin froh, dass wir uns um das Allgemeinwohl kümmern.";
			break;

			case 26:
				returnString = 	"Es gibt einen neuen Metzger in der Stadt und sie sind wirklich gut. Keine Kameras, bloß ein übereifriger Sicherheitsmann, der die ganze Zeit die Vordertür prüft.";
			break;

			case 27:
				returnString = 	"Wie jetzt, ein einfacher Metzger?";
			break;

			case 28:
				returnString = 	"Ich weiß Kumpel, das ist leider alles was ich habe.";
			break;

			case 29:
				returnString = 	"Alles klar, ich gehe heute Nacht.";
			break;

			case 30:
				returnString = 	"Gute Arbeit. Pass auf, jetzt jagen sie dich.";
			break;

			case 31:
				returnString = 	"Ich brauche bloß eine millionen Dollar, dann starte ich ein ehrliches Leben.";
			break;

			case 32:
				returnString = 	"Jetzt hast du die Chance, komm deinem Traum einen Schritt näher. Das lokale Kino zeigt regelmäßig neue Filme. In zwei Tagen waren sie ausgebucht. Der Film ist schon da. Ich kenne da jemanden, der sehr gut bezahlt.";
			break;

			case 33:
				returnString = 	"Klingt gut";
			break;

			case 34:
				returnString = 	"Du wirst dich dort sicher fühlen, du weißt was ich meine.";
			break;

			case 35:
				returnString = 	"Ich habe ein kleines Geschenk für dich. Du wirst es brauchen, um den Safe zu öffnen.";
			break;

			case 36:
				returnString = 	"Alles klar, ich kümmere mich um den Film.";
			break;



			// Ids 37 to 42 brief the dairy job.
			case 37:
				returnString = 	"Du hast mal wieder bewiesen, dass du ein Profi bist. Lust auf eine kleine Mission?";
			break;

			case 38:
				returnString = 	"Na klar, je mehr Geld desto besser.";
			break;

			case 39:
				returnString = 	"Es gibt eine Molkerei in der Nähe. Die verkaufen ihren mies stinkenden Käse. Der Besitzer berechnet die Einnahmen in der Nacht selbst, um reinzukommen musst du ihn ablenken.";
			break;

			case 40:
				returnString = 	"Vielleciht solltest du auch den Käse mitnehmen. Je schlimmer er stinkt, desto besser.";
			break;

			case 41:
				returnString = 	"Ich werde vorsichtig sein. Danke für die Info";
			break;

			case 42:
				returnString = 	"Viel Glück. Trete bloß nicht in eine Mausefalle.";
			break;



			// Ids 43 to 47 brief the collector's loft and name the soldering iron needed for its
			// cameras.
			case 43:
				returnString = 	"Deine letzte Mission steht im Rampenlicht. 'Profidieb noch immer ungefasst, Polizei frustriert!'";
			break;

			case 44:
				returnString = 	"Unschuldig bis zum Beweis des Gegenteils.";
			break;

			case 45:
				returnString = 	"Logisch, ich habe neue Arbeit für dich.";
			break;

			case 46:
				returnString = 	"Ein Kunstsammler mit sehr wertvollen Büchern lebt in der Mitte der Stadt. Sein zweistöckiges Loft wird von einigen Kameras bewacht. Du brauchst einen Lötkolben, um diese zu deaktivieren. Ich bin sicher, dass er seine wertvollsten Besitztümer im Safe hat.";
			break;

			case 47:
				returnString = 	"Ein Freund der Kunst? Ich werde ihm zeigen, was Perfektion bedeutet.";
			break;



			// Ids 48 to 55 cover the guarded depot job, and id 54 is one of the lines where the
			// contact hands something over.
			case 48:
				returnString = 	"Du hast es echt geschafft alter, Lust auf ne Pause?";
			break;

			case 49:
				returnString = 	"Pause? Ich bin gerade erst warm geworden.";
			break;

			case 50:
				returnString = 	"Ich habe gestern ein Paket abgeholt und die Sicherheitsleute wirkten so aufmerksam und besorgt. Die haben sicher etwas Wertvolles bekommen. Du beeilst dich besser, bevor es abgeholt wird.";
			break;

			case 51:
				returnString = 	"Wie sicher ist dieser Ort?";
			break;

			case 52:
				returnString = 	"Sehr sicher, selbst für dich. Zwei Wachen passen nachts auf und den Tresor ist mit einem Alarm gesichert.";
			break;

			case 53:
				returnString = 	"Ich werde das schon schaffen, wir sehen uns morgen.";
			break;

			case 54:
				returnString = 	"Toll, ich habe hier etwas praktisches für dich.";
			break;

			case 55:
				returnString = 	"Großartig. Viel antiker Kram. Diese Sachen stehen immer bereit.";
			break;



			// Ids 56 to 98 span several jobs: the clothing shop, the pizzeria, the bar,
			// the hotel, the card club and the bike workshop.
			case 56:
				returnString = 	"Deine Instinkte trügen dich nicht, wie geht's weiter?";
			break;

			case 57:
				returnString = 	"Was ist mit dem Kleidergeschäft von Curl Danny? Ich habe ein paar alte Probleme mit ihm.";
			break;

			case 58:
				returnString = 	"Tja, er nimmt sein Essen immer in einem Restaurant in Greenwich zu sich. Sein Einkommen muss eintsprechend hoch sein. Die Vordertür ist mit einem Alarm geschützt und es gibt Kameras drinnen. Er hat keinen Sicherheitsdienst, Danny ist ein Idiot.";
			break;

			case 59:
				returnString = 	"Zu einfach.";
			break;

			case 60:
				returnString = 	"Richtig, deswegen musst du dich beeilen. Es gibt noch andere Interessenten.";
			break;

			case 61:
				returnString = 	"Picklock, ich bin froh, dass es dir gut geht. Ich dachte sie hätten dich.";
			break;

			case 62:
				returnString = 	"Mir geht es gut. Du hattest Recht, die anderen Interessenten haben versucht einzubrechen, während ich drinnen war.";
			break;

			case 63:
				returnString = 	"Die Polizei hat sie festgenommen während du drinnen warst. Ich bin beeindruckt!";
			break;

			case 64:
				returnString = 	"Genau, jetzt müssen wir so vorsichtig wie möglich sein.";
			break;

			case 65:
				returnString = 	"Ich habe gehofft, du würdest wiederkommen. Warte mal";
			break;

			case 66:
				returnString = 	"...";
			break;

			case 67:
				returnString = 	"Weißt du, wo es die beste Pizza gibt?";
			break;

			case 68:
				returnString = 	"Ich dachte, dieser Ort hätte nur eine Pizzeria.";
			break;

			case 69:
				returnString = 	"Genau. Skull Paulie lässt alle Konkurrenten verschwinden. Und er macht eine fantastische Pepperoni Pizza.";
			break;

			case 70:
				returnString = 	"Dieser Platz ist so gut gesichert wie eine Bank. Hol dir Paulies Laptop, er arbeitet bei Nacht. Die Festplatte ist viel Geld wert. Ich kenne Leute die viel Geld dafür bezahlen.";
			break;

			case 71:
				returnString = 	"Ich liebe viel Geld.";
			break;

			case 72:
				returnString = 	"Viel Glück. Ach ja, bring mir Pizza mit.";
			break;

			case 73:
				returnString = 	"Naja, ich habe gezögert dir diesen Auftrag zu geben.";
			break;

			case 74:
				returnString = 	"Bin ich jetzt gut genug?";
			break;

			case 75:
				returnString = 	"Es geht nicht um dich, du bist ein Profi. Dieser Einbruch scheint bloß unmöglich. Die Bar ist direkt mit seiner Wohnung verbunden. Der Besitzer ist ein einsamer alter Mann, der sein ganzes Geld in einem Tresor hat.";
			break;

			case 76:
				returnString = 	"Wofür? Ich habe einen Traum, er hat keinen.";
			break;

			// Ids 9, 35, 54 and 77 are where the contact hands over equipment. Id 46 only names a
			// tool the job needs and gives none.
			case 77:
				returnString = 	"Los gehts. Diese Kreissäge öffnet den Safe in einer Minute.";
			break;

			case 78:
				returnString = 	"Danke, du bist gut darin.";
			break;

			case 79:
				returnString = 	"Ich habe heute von einem irgenwie unheimlichen Ort gehört, ich habe nie so genau darüber nachgedacht.";
			break;

			case 80:
				returnString = 	"Du genießt jetzt meine ungeteilte Aufmerksamkeit, sprich weiter.";
			break;

			case 81:
				returnString = 	"Es gibt da ein altes Hotel in einer heruntergekommenen Gegend. Dort leben bloß ein paar Junkies mit ihrem Heroin von höchster Qualität. Lass dich nicht fassen und nimm so viel du tragen kannst.";
			break;

			case 82:
				returnString = 	"Ich mache es. Geld ist Geld.";
			break;

			case 83:
				returnString = 	"Viel Glück. Ich suche dann mal einen Käufer.";
			break;

			case 84:
				returnString = 	"Ich habe gestern zum Glück Solaris besucht. Ein wirklich toller Ort mit nettem Personal und gutem Whiskey.";
			break;

			case 85:
				returnString = 	"Rede weiter";
			break;

			case 86:
				returnString = 	"Für ein paar Dollar hat mir eine Kellnerin dort gesagt, dass du dort auch Poker mit Einsätzen spielen kannst und dabei einen Lapdance genießen. Natürlich ist das illegal";
			break;

			case 87:
				returnString = 	"Ich nehme an, dieser Ort verfügt über höchste Sicherheitsvorkehrungen.";
			break;

			case 88:
				returnString = 	"Tut er. Kameras in jedem Winkel, ein umfangreiches Alarmsystem und gut trainierte Anzugträger, die jeden Eindringling 'verschwinden' lassen. Der Tresor ist dafür voll mit Geld.";
			break;

			case 89:
				returnString = 	"Ich bin ziemlich aufgeregt. Das ist die Mission, auf die ich gewartet habe.";
			break;

			case 90:
				returnString = 	"Hallo";
			break;

			case 91:
				returnString = 	"Hallo, Picklock.";
			break;

			case 92:
				returnString = 	"hast du was für mich? Ich bin diesen Anfängerkram leid, irgendwann lande ich im Knast und dann möchte ich mit einem riesigen Diebstahl angeben.";
			break;

			case 93:
				returnString = 	"In Ordnung, schreiben wir Geschichte. Hast du etwas von Tuning Cinter im Süden der Stadt gehört?";
			break;

			case 94:
				returnString = 	"Habe ich.";
			break;

			case 95:
				returnString = 	"Die bemalen sehr teure Motorräder. Die Umgebung wird von Bikern bewacht, aber das sind Idioten. Nutze deine Fantasie und stiel ein Motorrad, meine Freunde zahlen gut und stellen keine Fragen.";
			break;

			case 96:
				returnString = 	"Hört sich gut an, los geht's.";
			break;

			case 97:
				returnString = 	"Die Polizei hat ihn... Verdammt";
			break;

			case 98:
				returnString = 	"Ich sollte verschwinden.";
			break;
			
			default:
				returnString = 	"none";
			break;
		}
	}
}
