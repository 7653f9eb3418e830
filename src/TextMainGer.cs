/*
 * Maps an integer text id to one fixed German display string and stores the result in the
 * inherited returnString field instead of returning it. GetText is the only method. It runs one
 * switch over ids 1 to 277, and each case assigns a single literal; every other id falls to a
 * default that stores "none". A caller must call GetText first and read returnString afterwards.
 * Every call overwrites that field, so it only ever holds the text for the most recent id. Ids are
 * grouped loosely by topic: place names, hints, menu labels, briefings, item names, property
 * offers, monologue lines and settings labels.
 */
using UnityEngine;

/// <summary>
/// returnString is not declared here, so it comes from TextBase or one of its bases. This class
/// adds no fields of its own, so any two instances store identical text for the same id. It also
/// lists InterfaceTranslate among its implemented types.
/// </summary>
public class TextMainGer : TextBase, InterfaceTranslate
{
    /// <summary>
    /// Looks up id in the switch and writes the matching literal into returnString; the method
    /// returns void, so that field is the only way to get the text. No int input can make it throw:
    /// ids 1 through 277 each have exactly one case, and everything else stores "none", including
    /// 0, negative values and anything from 278 upward. Example: GetText(4) leaves "Kino" in
    /// returnString, and GetText(300) leaves "none".
    /// </summary>
    public void GetText(int id)
    {
        // C# requires distinct constant case labels, so the compiler rejects a second case for an
        // id that already exists. New text needs a fresh id with its case placed before the
        // default. Different ids can still hold identical text, as several entries below do, and a
        // shared string says nothing about a link between those ids.
        switch (id)
        {
            // Ids 1 to 13 are place names. Ids 15 and 24 to 26 further down hold more of them, so
            // place names do not form one contiguous range.
            case 1:
                // Each case only assigns and then breaks, with no fall-through between cases, so
                // one id always produces exactly one literal.
                returnString = "Nachbarhaus";
                break;
            case 2:
                returnString = "Nähfabrik";
                break;
            case 3:
                returnString = "Metzger";
                break;
            case 4:
                returnString = "Kino";
                break;
            case 5:
                returnString = "Molkerei";
                break;
            case 6:
                returnString = "Loft";
                break;
            case 7:
                returnString = "Transportunternehmen";
                break;
            case 8:
                returnString = "Kleidergeschäft";
                break;
            case 9:
                returnString = "Pizzeria";
                break;
            case 10:
                returnString = "Bar";
                break;
            case 11:
                returnString = "Motel";
                break;
            case 12:
                returnString = "Nachtclub";
                break;
            case 13:
                returnString = "Tuning Center";
                break;
            // Ids 14 and 16 to 23 are short hints or first-person remarks about blocked progress,
            // such as a locked window, missing keys, a gate or a failed mission. Id 15 sits
            // between them but is a place name.
            case 14:
                returnString = "Finde eine Axt um die Bretter zu zerschlagen.";
                break;
            case 15:
                returnString = "Autohaus";
                break;
            case 16:
                returnString = "Finde den Schlüssel";
                break;
            case 17:
                returnString = "Fenster ist verschlossen";
                break;
            case 18:
                returnString = "verschlossen";
                break;
            case 19:
                returnString = "Ich komme da nicht hin";
                break;
            case 20:
                returnString = "Ich muss das Tor öffnen";
                break;
            case 21:
                returnString = "Ich habe keine Schlüssel";
                break;
            case 22:
                returnString = "Die Polizei versperrt den Weg, Mission gescheitert";
                break;
            case 23:
                returnString = "Ich sollte zurück nachhause gehen und weiter arbeiten.";
                break;
            // Ids 24 to 26 continue the place names. Id 27 after them is a short phrase rather
            // than a name.
            case 24:
                returnString = "Pfandhaus";
                break;
            case 25:
                returnString = "Möbelgeschäft";
                break;
            case 26:
                returnString = "Immobilienagentur";
                break;
            case 27:
                returnString = "zurück zur Arbeit";
                break;
            // This literal ends in a colon followed by a space, so any text concatenated directly
            // after it stays separated from the label. Trimming the literal would run the two
            // parts together.
            case 28:
                returnString = "Neues Werkzeug: ";
                break;
            case 29:
                returnString = "Klicke auf ein Objekt, um Informationen zu erhalten.";
                break;
            // Ids 30 to 34 are tool names, one word each. Ids 62 to 64 further down are short
            // lowercase phrases about what something does, kept under separate ids.
            case 30:
                returnString = "Brechstange";
                break;
            case 31:
                returnString = "Dietrich";
                break;
            case 32:
                returnString = "Bohrer";
                break;
            case 33:
                returnString = "Kreissäge";
                break;
            case 34:
                returnString = "Lötkolben";
                break;
            case 35:
                returnString = "Das Tablet";
                break;
            case 36:
                returnString = "lädt";
                break;
            case 37:
                returnString = "Klopapiersammlung";
                break;
            case 38:
                returnString = "Los";
                break;
            case 39:
                returnString = "Das ist meine Sammlung. Manchmal ist das Klopapier zu klauen schwerer, als einen Tresor zu knacken.";
                break;
            case 40:
                returnString = "Diebstahl erfolgreich";
                break;
            // Labels such as 41, 42, 49 to 52, 58, 59, 71, 107, 250, 268 and 269 are written
            // entirely in capitals inside the literal. This method does no case conversion, so
            // editing the literal changes exactly how the label reads.
            case 41:
                returnString = "MISSION STARTEN";
                break;
            case 42:
                returnString = "ZURÜCK";
                break;
            // Ids 43, 65 and 73 all store the same word, and ids 46 and 104 share another. Each id
            // is an independent case, so editing one of them leaves the others unchanged.
            case 43:
                returnString = "Geld";
                break;
            case 44:
                returnString = "Bekanntheit unter Kriminellen";
                break;
            // Ids 44 to 48 are short nouns or noun phrases without punctuation, unlike the full
            // sentences elsewhere.
            case 45:
                returnString = "Alarmsicherheit";
                break;
            case 46:
                returnString = "Kamera";
                break;
            case 47:
                returnString = "Geräusch";
                break;
            case 48:
                returnString = "Schlösser knacken";
                break;
            case 49:
                returnString = "MISSION NEU STARTEN";
                break;
            case 50:
                returnString = "FORTSETZEN";
                break;
            case 51:
                returnString = "MISSION ABBRECHEN";
                break;
            case 52:
                returnString = "EINSTELLUNGEN";
                break;
            case 53:
                returnString = "Tutorial";
                break;
            case 54:
                returnString = "Erwischt";
                break;
            case 55:
                returnString = "Es ergibt keinen Sinn, so weit zu gehen.";
                break;
            // Ids 56, 61 and 121 are confirmation questions ending in a question mark. Each is a
            // complete sentence stored whole, with nothing inserted into it at run time.
            case 56:
                returnString = "Bist du sicher, dass du die Mission abbrechen möchtest? Dein Fortschritt wird verloren gehen.";
                break;
            // Like id 28, this literal ends in a colon and a trailing space, so text appended
            // directly after it stays separated.
            case 57:
                returnString = "Ein neuer Diebstahl ist möglich: ";
                break;
            case 58:
                returnString = "KAUFEN";
                break;
            case 59:
                returnString = "AUSWÄHLEN";
                break;
            case 60:
                returnString = "Ergebnis";
                break;
            case 61:
                returnString = "Bist du sicher, dass du diesen Ort verlassen willst?";
                break;
            case 62:
                returnString = "öffnet Schlösser";
                break;
            case 63:
                returnString = "öffnet den Tresor";
                break;
            case 64:
                returnString = "deaktiviert Alarme und Kameras";
                break;
            case 65:
                returnString = "Geld";
                break;
            case 66:
                returnString = "Kein Werkzeug verfügbar";
                break;
            // Ids 67 to 69 are labels for counts and statistics. The numbers themselves are not
            // produced here; this method only supplies the label text.
            case 67:
                returnString = "Perfekte Missionen";
                break;
            case 68:
                returnString = "Anzahl gestohlener Gegenstände";
                break;
            case 69:
                returnString = "Anzahl der Haftstrafen";
                break;
            case 70:
                returnString = "Information";
                break;
            case 71:
                returnString = "VERLASSEN";
                break;
            case 72:
                returnString = "Gestohlen";
                break;
            case 73:
                returnString = "Geld";
                break;
            case 74:
                returnString = "Gefunden";
                break;
            // Ids 75 and 76, and most ids from 78 onward, name or describe things in a scene. Some
            // are bare nouns and some are first-person remarks about the object.
            case 75:
                returnString = "Sicherungskasten";
                break;
            case 76:
                returnString = "Schreibtisch zum Planen von Diebstählen";
                break;
            // Unlike ids 28 and 57, this literal and id 259 end in a colon with no trailing space.
            // Anything concatenated right after them would touch the colon.
            case 77:
                returnString = "Gefunden:";
                break;
            case 78:
                returnString = "Tür";
                break;
            case 79:
                returnString = "Fenster";
                break;
            case 80:
                returnString = "Das ist mein Auto, ich kann jederzeit abbrechen und verschwinden.";
                break;
            case 81:
                returnString = "Dieses Alarmsystem beschützt einen nahen Gegenstand";
                break;
            case 82:
                returnString = "Tresor";
                break;
            case 83:
                returnString = "Bündel Geld";
                break;
            case 84:
                returnString = "Darin kann ich mich verstecken";
                break;
            case 85:
                returnString = "Lampe";
                break;
            case 86:
                returnString = "Kamerasteuerung";
                break;
            case 87:
                returnString = "Dein Auto";
                break;
            case 88:
                returnString = "Eiscreme im Kühlschrank";
                break;
            case 89:
                returnString = "Hier finde ich vielleicht etwas Interessantes";
                break;
            // Ids 90 and 91 hold lowercase versions of the words stored in capitals under ids 50
            // and 71. Because they are separate cases, changing one spelling does not change the
            // other.
            case 90:
                returnString = "fortsetzen";
                break;
            case 91:
                returnString = "verlassen";
                break;
            case 92:
                returnString = "Eine neue Mission ist verfügbar";
                break;
            case 93:
                returnString = "Knopf";
                break;
            case 94:
                returnString = "ein verbrettertes Fenster";
                break;
            case 95:
                returnString = "Die zerstörte Wand. Dort kann ich jederzeit durchspringen.";
                break;
            case 96:
                returnString = "Der Schalter kontrolliert das Tor.";
                break;
            case 97:
                returnString = "Ein teures Motorrad, mein Hauptziel";
                break;
            case 98:
                returnString = "Steuerungseinheit des Krahns";
                break;
            case 99:
                returnString = "Schlüssel des Motorrads";
                break;
            case 100:
                returnString = "Ein Gemälde, vielleicht befindet sich dahinter ein Safe.";
                break;
            case 101:
                returnString = "Karaffe mit Wasser";
                break;
            case 102:
                returnString = "Router";
                break;
            case 103:
                returnString = "Spieler aufnehmen";
                break;
            case 104:
                returnString = "Kamera";
                break;
            case 105:
                returnString = "Alarm deaktiviert";
                break;
            case 106:
                returnString = "Diese Tür wird streng bewacht. Ich muss eine Möglichkeit finden, den Sicherheitsmann abzulenken.";
                break;
            case 107:
                returnString = "AKTUELLES DESIGN";
                break;
            case 108:
                returnString = "Stripperin";
                break;
            case 109:
                returnString = "Dieser Schalter kontrolliert das Licht in der Garage.";
                break;
            case 110:
                returnString = "Dieser Schalter kontrolliert das Licht im Billiardraum.";
                break;
            case 111:
                returnString = "Das Telefon um den Portier anzurufen.";
                break;
            case 112:
                returnString = "Anruf beim Portier";
                break;
            // Ids 113 to 120 are status messages about detection or discovered evidence, such as a
            // recording camera, a triggered alarm or a broken safe. Id 135 later holds the same
            // words as id 118 but with a lowercase first letter.
            case 113:
                returnString = "Eine Kamera hat dich aufgezeichnet";
                break;
            case 114:
                returnString = "Der Alarm ist losgegangen";
                break;
            case 115:
                returnString = "Offene Kasse wurde gefunden";
                break;
            case 116:
                returnString = "Gestohlenes Objekt wurde gefunden";
                break;
            case 117:
                returnString = "Aufgebrochene Tür wurde gefunden";
                break;
            case 118:
                returnString = "Du wurdest gesehen";
                break;
            case 119:
                returnString = "Aufgebrochener Safe wurde gefunden";
                break;
            case 120:
                returnString = "Zeichen für widerrechtlichen Zutritt entdeckt";
                break;
            case 121:
                returnString = "bist du sicher, dass du die mission neu starten möchtest?";
                break;
            // Ids 122 to 134 are multi-sentence first-person briefings, one per place named by ids
            // 1 to 13, in the same order. In this table each briefing id equals the place id plus
            // 121. Example: id 4 stores "Kino", and id 4 + 121 = 125 holds the cinema briefing.
            case 122:
                returnString = "Das Puppenhaus der Nachbarn war mein erstes Ziel. Ich habe keinen Dietrich, aber ich weiß dass sie einen Ersatzschlüssel im Blumentopf nahe das Hauses aufbewaren.";
                break;
            case 123:
                returnString = "Eine unauffällige Nähfabrik, die von einem müden Sicherheitsmann beschützt wird. Keine Kameras, kein Alarm. Es ist ein kleiner Diebstahl. Am wertvollsten sind die Kleider und die Jacke.";
                break;
            case 124:
                returnString = "Ein einziger Metzger versorgt die gesamte Nachbarschaft mit hochwertigem Fleisch. Warum versorgt er micht nicht auch, aber auf meine Weise? Neben der Kasse, hat er bestimmt hochwertiges Inventar.";
                break;
            case 125:
                returnString = "Das allseits geliebte Kino feiert Premiere. Mein Hauptziel ist der neue Film. Ich kenne Leute, die viel Geld dafür bezahlen. Ich muss nur vorsichtig sein, denn wegen des Films haben sie an Sicherheitsleuten aufgestockt. Der Projektorraum hat ein elektronisches Schloss, also brauche ich eine Keycard.";
                break;
            case 126:
                returnString = "Was ein widerlicher Gestank! Du solltest vielleicht eine Gasmaske mitnehmen. Im Raum stinkt es nach französischem Käse... und dem Ladenbesitzer, welcher die ganze Nacht sein Einkommen zählt, statt zu schlafen";
                break;
            case 127:
                returnString = "Ein schönes Loft im Herz der Stadt ist voll mit Kameras. Ich bin sicher, dass sich dort etwas Wertvolles finden lässt. Ich sollte vorallem der Kunst Aufmerksamkeit schenken. Angeblich hat dieses Haus einen geheimen Raum mit Safe. Da muss ich rein.";
                break;
            case 128:
                returnString = "Das Transportunternehmen ist eine schwer bewachte Einrichtung. Sie haben gerade eine sehr wertvolle Lieferung erhalten. Ich muss mich beeilen, bevor der Besitzer es abholt. Ich sollte auch den Safe öffnen, aber zuerst muss ich den Alarm deaktivieren.";
                break;
            case 129:
                returnString = "Curly Dannys Geschäft läuft großartig. Ich sollte das Geld aus der Kasse und die wertvolle Kleidung stehlen. Keine Sicherheitleute, ich muss mich bloß um die Technik kümmern.";
                break;
            case 130:
                returnString = "Das ist die einzige Pizzeria in unserer Stadt. Sie läuft großartig. Mein Hauptziel ist der Laptop, mir wurde ein hübsche Summe dafür versprochen.";
                break;
            case 131:
                returnString = "Ein sicherer Hafen für Menschen dieser Stadt. Hier kann man einen guten Single Malt Whiskey trinken und einfach nachdenken. Der Besitzer ist ein alter Mann und er behält alle Gewinne in seinem Tresor. Es ist bloß leider nicht einfach an dem loyalen Sicherheitsmann vorbeizukommen.";
                break;
            case 132:
                returnString = "Das verlassene Hotel ist voll mit Junkies und Heroin. Die Polizei wird kein Problem sein, ich muss nur wegen den Spritzen und diesen Psychos aufpassen. Die sollten mich nicht sehen.";
                break;
            case 133:
                returnString = "Neonlampen, Sofas und tanzende Frauen locken den gesamten männlichen Teil der Bevölkerung schon seit Jahren her. Es hat sich rausgestellt, dass dort nachts illegale Pokerspiele stattfinden. Ich muss sorgfältig sein und darf auf keinen Fall einen Fehler machen... Sonst lande ich nicht im Gefängnis, sondern unter der Erde.";
                break;
            case 134:
                returnString = "Das Tuning Center ist für die Biker wie ein zweites Zuhause. Ein teures Motorrad wartet in der Garage auf mich. Ich sollte vorsichtig sein, die Biker sind nicht sehr gastfreundlich.";
                break;
            case 135:
                returnString = "du wurdest gesehen";
                break;
            case 136:
                returnString = "Abführmittel hinzugefügt";
                break;
            case 137:
                returnString = "Obdachlos";
                break;
            case 138:
                returnString = "nach Hause gehen";
                break;
            case 139:
                returnString = "Klicken zum fortsetzen";
                break;
            case 140:
                returnString = "Hey Kumpel, Lust hundert Dollar zu machen?";
                break;
            // Ids 140 to 143 form a four-line exchange that alternates between two speakers. Each
            // line is its own id, so reordering the lines means swapping literals between cases,
            // not changing ids.
            case 141:
                returnString = "Kommt drauf an, was möchtest du denn?";
                break;
            case 142:
                returnString = "Es ist einfach, komm heute Nacht zur Bar. Ich werde die Tür aufbrechen, dann lenkst du den Sicherheitsmann ab.";
                break;
            case 143:
                returnString = "In Ordnung, aber du musst im voraus zahlen.";
                break;
            // Ids 144 to 149 are descriptive sentences for the desk, the city map and several
            // places. Ids 148 and 149 begin with the same sentences as ids 133 and 131 but are
            // separate literals, so editing one text leaves the other unchanged.
            case 144:
                returnString = "Mein Schreibtisch ist perfekt um Diebstähle zu planen";
                break;
            case 145:
                returnString = "Das ist eine Karte der Stadt. Ich denke, ich werde Missionen in grün markieren.";
                break;
            case 146:
                returnString = "Ein altes gemütliches Pfandhaus. In den guten alten Zeiten fanden hier Pokerspiele statt und Pashkevich hat Sportwetten akzeptiert.";
                break;
            case 147:
                returnString = "Das größte Autohaus der Stadt. Hier kannst du sicher und legal Autos kaufen.";
                break;
            case 148:
                returnString = "Neonlampen, Sofas und tanzende Frauen locken den gesamten männlichen Teil der Bevölkerung schon seit Jahren her. Dieser Ort eignet sich gut um sich auszuruhen und Geld auszugeben.";
                break;
            case 149:
                returnString = "Ein sicherer Hafen für Menschen dieser Stadt. Hier kann man einen guten Single Malt Whiskey trinken und einfach nachdenken.";
                break;
            // Ids 150 to 247 are item names, and many are repeated. "Toilettenpapier" appears
            // under fifteen ids and "Bündel Geld $500" under five. Because of these repeats, a
            // stored string cannot be traced back to a single id.
            case 150:
                returnString = "Schlüssel";
                break;
            case 151:
                returnString = "Single Malt(16 Jahre)";
                break;
            case 152:
                returnString = "Olivenöl";
                break;
            case 153:
                returnString = "Single Malt (18 Jahre)";
                break;
            case 154:
                returnString = "Axt";
                break;
            // The dollar amount is fixed inside the literal, and no number is formatted in this
            // method. Changing the digits here changes only the displayed text, not any value used
            // elsewhere.
            case 155:
                returnString = "Bündel Geld $500";
                break;
            case 156:
                returnString = "Single Malt(12 Jahre)";
                break;
            case 157:
                returnString = "Bündel Geld $500";
                break;
            case 158:
                returnString = "Parfüm";
                break;
            case 159:
                returnString = "Bündel Geld $500";
                break;
            case 160:
                returnString = "Gießkanne";
                break;
            case 161:
                returnString = "Flasche";
                break;
            case 162:
                returnString = "Bündel Geld $500";
                break;
            case 163:
                returnString = "Laptop";
                break;
            case 164:
                returnString = "Lautsprecheranlage";
                break;
            case 165:
                returnString = "Staubsauger";
                break;
            case 166:
                returnString = "Toilettenpapier";
                break;
            case 167:
                returnString = "Toilettenpapier";
                break;
            case 168:
                returnString = "Toilettenpapier";
                break;
            case 169:
                returnString = "Kleid";
                break;
            case 170:
                returnString = "Toilettenpapier";
                break;
            case 171:
                returnString = "Bündel Geld $500";
                break;
            // As with the other money entries, the amount is part of the string itself and is not
            // derived from anything at run time.
            case 172:
                returnString = "Koffer mit $10000";
                break;
            case 173:
                returnString = "Hase";
                break;
            case 174:
                returnString = "Puppe (Sonderausgabe)";
                break;
            case 175:
                returnString = "Xerox";
                break;
            case 176:
                returnString = "Toilettenpapier";
                break;
            case 177:
                returnString = "Statuette";
                break;
            case 178:
                returnString = "Kleine Waschmaschine";
                break;
            case 179:
                returnString = "Hackebeil";
                break;
            case 180:
                returnString = "Toilettenpapier";
                break;
            case 181:
                returnString = "Kessel";
                break;
            case 182:
                returnString = "Toilettenpapier";
                break;
            case 183:
                returnString = "Waage";
                break;
            case 184:
                returnString = "Paulies Laptop";
                break;
            case 185:
                returnString = "Toilettenpapier";
                break;
            case 186:
                returnString = "Toilettenpapier";
                break;
            case 187:
                returnString = "Olivenöl";
                break;
            case 188:
                returnString = "Topf";
                break;
            case 189:
                returnString = "Pfanne";
                break;
            case 190:
                returnString = "Toilettenpapier";
                break;
            case 191:
                returnString = "Feuerlöscher";
                break;
            case 192:
                returnString = "Drucker";
                break;
            case 193:
                returnString = "Laptop";
                break;
            case 194:
                returnString = "Sack";
                break;
            case 195:
                returnString = "Buch";
                break;
            case 196:
                returnString = "Schuhe";
                break;
            case 197:
                returnString = "Schlüsselkarte";
                break;
            case 198:
                returnString = "Kessel";
                break;
            case 199:
                returnString = "Paket";
                break;
            case 200:
                returnString = "Feigen";
                break;
            case 201:
                returnString = "Hackebeil";
                break;
            case 202:
                returnString = "Käse";
                break;
            case 203:
                returnString = "Waage";
                break;
            case 204:
                returnString = "Toilettenpapier";
                break;
            case 205:
                returnString = "Feuerlöscher";
                break;
            case 206:
                returnString = "Filmstreifen";
                break;
            case 207:
                returnString = "Handtasche";
                break;
            case 208:
                returnString = "Telefon";
                break;
            case 209:
                returnString = "Bügeleisen";
                break;
            case 210:
                returnString = "Kleidung";
                break;
            case 211:
                returnString = "Jacke";
                break;
            case 212:
                returnString = "Toilettenpapier";
                break;
            case 213:
                returnString = "Pizza";
                break;
            case 214:
                returnString = "Schlüssel";
                break;
            // The single apostrophe needs no escaping in a double-quoted C# string, so it appears
            // in returnString exactly as written.
            case 215:
                returnString = "The Iliad' seltene Edition";
                break;
            case 216:
                returnString = "Parfüm";
                break;
            case 217:
                returnString = "Parfüm";
                break;
            case 218:
                returnString = "Laptop";
                break;
            case 219:
                returnString = "Statuette";
                break;
            case 220:
                returnString = "Single Malt(30 Jahre)";
                break;
            case 221:
                returnString = "Single Malt(25 Jahre)";
                break;
            case 222:
                returnString = "Single Malt (50 Jahre)";
                break;
            case 223:
                returnString = "Toilettenpapier";
                break;
            case 224:
                // Ids 224 to 227, and later 230 to 233, each store one identical word four times.
                // Every id is still a separate case and can be edited independently.
                returnString = "Unkraut";
                break;
            case 225:
                returnString = "Unkraut";
                break;
            case 226:
                returnString = "Unkraut";
                break;
            case 227:
                returnString = "Unkraut";
                break;
            case 228:
                returnString = "Heroin";
                break;
            case 229:
                returnString = "Abführmittel";
                break;
            case 230:
                returnString = "Reifen";
                break;
            case 231:
                returnString = "Reifen";
                break;
            case 232:
                returnString = "Reifen";
                break;
            case 233:
                returnString = "Reifen";
                break;
            case 234:
                returnString = "Bourbon";
                break;
            case 235:
                returnString = "Toilettenpapier";
                break;
            case 236:
                returnString = "Billiardstock";
                break;
            case 237:
                returnString = "Toilettenpapier";
                break;
            case 238:
                returnString = "Guitarre";
                break;
            case 239:
                returnString = "Billiardstock";
                break;
            case 240:
                returnString = "Motorradschlüssel";
                break;
            case 241:
                returnString = "Popcorn";
                break;
            case 242:
                returnString = "Teure Schuhe";
                break;
            case 243:
                returnString = "Kessel";
                break;
            case 244:
                returnString = "Kartendeck";
                break;
            case 245:
                returnString = "Alte Waffe";
                break;
            case 246:
                returnString = "Alte Waffe";
                break;
            case 247:
                returnString = "Gegrilltes Fleisch";
                break;

            // Ids 248 and 249 describe the shops named by ids 26 and 25. Id 250 is an action
            // label, ids 251 to 254 are destinations, and each destination's description sits four
            // ids later. Example: 252 stores "Bali", and 252 + 4 = 256 holds its description. Id
            // 259 is a price label.
            case 248:
                returnString = "Hier werden träume war! Kauf dir alle möglichen Häuser verteilt über die ganze Welt.";
                break;
            case 249:
                returnString = "Hier kannst du deine ranzige Absteige in einen Palast verwandeln, oder in was auch immer du möchtest.";
                break;
            case 250:
                returnString = "DAHIN FLIEGEN";
                break;
            case 251:
                returnString = "Mexiko, Kankun";
                break;
            case 252:
                returnString = "Bali";
                break;
            case 253:
                returnString = "Malediven";
                break;
            case 254:
                returnString = "Miami";
                break;
            case 255:
                returnString = "Ein kleines Haus an der karibischen Küste";
                break;
            case 256:
                returnString = "Hübsche Apartments an der Küste des indischen Ozeans";
                break;
            case 257:
                returnString = "Ein teures Bungalo im Herzen des indischen Ozeans";
                break;
            case 258:
                returnString = "Eine luxoriöse Villa an der atlantischen Küste";
                break;
            case 259:
                returnString = "Preis:";
                break;
            // Ids 260 to 266 are short first-person monologue lines. The trailing dots in 260 to
            // 263 belong to the literals themselves; this method adds no punctuation.
            case 260:
                returnString = "Und ein weiterer trauriger Tag geht zuende..";
                break;
            case 261:
                returnString = "Früher konnte ich mir alles leisten..";
                break;
            case 262:
                returnString = "Ich bin so erschöpft.. Ehrliche Arbeit ist einfach nichts für mich.";
                break;
            case 263:
                returnString = "Was eine Absteige...";
                break;
            case 264:
                returnString = "Meine Geschichte beginnt erst!";
                break;
            case 265:
                returnString = "Liebe Nachbarn, ich werde euch heute Nacht besuchen kommen. Ich freue mich schon richtig.";
                break;
            case 266:
                returnString = "Zeit etwas zu ändern!";
                break;
            // Ids 267 to 269 are a new-game question, its capitalized button label and a credits
            // heading.
            case 267:
                returnString = "Willst du ein neues Spiel beginnen?";
                break;
            case 268:
                returnString = "NEUES SPIEL";
                break;
            case 269:
                returnString = "ERSTELLT VON";
                break;
            // Ids 270 to 277 are labels for settings and controls: sound, music, resolution,
            // fullscreen and then control hints. Id 270 is a different word form from id 47 and is
            // stored under its own id.
            case 270:
                returnString = "Geräusche";
                break;
            case 271:
                returnString = "Musik";
                break;
            case 272:
                returnString = "Bildschirmauflösung";
                break;
            case 273:
                returnString = "Vollbildschirm";
                break;
            case 274:
                returnString = "Klicken, um alle interaktiven Objekte zu zeigen";
                break;
            case 275:
                returnString = "Aktion";
                break;
            case 276:
                returnString = "Kamerakontrolle";
                break;
            case 277:
                returnString = "Kamerarotation";
                break;

            // Covers every id without a case. Because it stores "none" instead of leaving
            // returnString untouched, text from an earlier call never lingers after an unknown id
            // is passed. Example: GetText(2) followed by GetText(0) leaves "none" in the field,
            // not the text for id 2.
            default:
                returnString = "none";
                break;
        }
    }
}
