/// <summary>
/// Maps a whole-number text id to a fixed English string. The string is handed back through the
/// returnString member inherited from TextBase, not through a return value. A caller passes an id
/// to GetText and then reads returnString. The value stays until the next GetText call on the same
/// object overwrites it, so the read must come after the call and before any other lookup. Ids 1
/// through 277 each have their own case, and every other int, including zero and negatives, yields
/// "none". Many ids carry identical text, so the text alone cannot tell a caller which id produced
/// it.
/// </summary>
public class TextMainEn : TextBase, InterfaceTranslate
{
    /// <summary>
    /// Runs one switch on id and assigns exactly one string per call; nothing is returned,
    /// appended, formatted or cached. For example, GetText(31) leaves returnString as "lockpick",
    /// and a following GetText(9999) replaces it with "none". No range check runs before the
    /// switch, because the default branch already covers every value without a case. The result
    /// depends only on id, so calling twice with the same id gives the same text.
    /// </summary>
    public void GetText(int id)
    {
        // Every case label must be a distinct constant in C#. To add a string you give it a new
        // id; reusing a number that already has a case will not compile. The ids run without gaps
        // from 1 to 277, so the next free id is 278, which today falls to the default branch.
        switch (id)
        {
            // Each section assigns and then returns at once. C# does not let one case run on into
            // the next, so the return is what closes each section; deleting it without putting a
            // break in its place will not compile. Ids 1 to 13 are place names, and later place
            // names sit at 15, 24, 25 and 26 rather than in one block.
            case 1:
                this.returnString = "Neighbor's house";
                return;
            case 2:
                this.returnString = "Sewing factory";
                return;
            case 3:
                this.returnString = "Butcher";
                return;
            case 4:
                this.returnString = "Cinema";
                return;
            case 5:
                this.returnString = "Grocery store";
                return;
            case 6:
                this.returnString = "Loft";
                return;
            case 7:
                this.returnString = "Shipping company";
                return;
            case 8:
                this.returnString = "Clothing store";
                return;
            case 9:
                this.returnString = "Pizzeria";
                return;
            case 10:
                this.returnString = "Pub";
                return;
            case 11:
                this.returnString = "Motel";
                return;
            case 12:
                this.returnString = "Night Club";
                return;
            case 13:
                this.returnString = "Auto Shop";
                return;
            // Id 14 is a hint sentence placed between place names. Ids are therefore not grouped
            // strictly by kind of text, and a caller cannot tell from an id's range whether it
            // gets a name, a label or a sentence.
            case 14:
                this.returnString = "Find an axe to break the boards.";
                return;
            case 15:
                this.returnString = "Car dealer";
                return;
            case 16:
                this.returnString = "Find the key";
                return;
            // Ids 17 to 23 are short first-person remarks and failure notices. Id 22 is the only
            // one here that reports a failed mission, and it stands apart from the game-over label
            // at 54.
            case 17:
                this.returnString = "Window is locked";
                return;
            case 18:
                this.returnString = "Locked";
                return;
            case 19:
                this.returnString = "I can't get there";
                return;
            case 20:
                this.returnString = "I need to open the gate";
                return;
            case 21:
                this.returnString = "I don`t have the keys";
                return;
            case 22:
                this.returnString = "The police blocked the way, the mission failed";
                return;
            case 23:
                this.returnString = "I need to go home and continue working";
                return;
            case 24:
                this.returnString = "Pawn shop";
                return;
            case 25:
                this.returnString = "Home renovation agency";
                return;
            case 26:
                this.returnString = "Real estate agency";
                return;
            case 27:
                this.returnString = "Return to work";
                return;
            // This label ends with a colon and no trailing space, as do ids 57, 77 and 259. Any
            // value shown after it therefore has to add its own spacing, because this method
            // returns the bare text and never joins strings.
            case 28:
                this.returnString = "New tool:";
                return;
            case 29:
                this.returnString = "click on object for information";
                return;
            // Ids 30 to 35 are tool names stored in lower case. The method changes no casing, so
            // any capitalisation on screen must come from whoever displays the text, or from
            // editing these literals.
            case 30:
                this.returnString = "crowbar";
                return;
            case 31:
                this.returnString = "lockpick";
                return;
            case 32:
                this.returnString = "drill";
                return;
            case 33:
                this.returnString = "circular saw";
                return;
            case 34:
                this.returnString = "soldering iron";
                return;
            case 35:
                this.returnString = "tablet";
                return;
            case 36:
                this.returnString = "loading";
                return;
            case 37:
                this.returnString = "toilet paper collection";
                return;
            case 38:
                this.returnString = "go";
                return;
            case 39:
                this.returnString = "It`s my collection. Sometimes stealing a roll of toilet paper can be harder than opening a safe";
                return;
            case 40:
                this.returnString = "robbery complete";
                return;
            // Casing varies by entry: ids 41, 42, 49 to 52, 58, 59, 71, 107, 250, 268 and 269 are
            // stored in capitals, while neighbouring labels are not. What the caller gets is
            // exactly the stored literal, so changing the look of a label means editing its case
            // here.
            case 41:
                this.returnString = "START MISSION";
                return;
            case 42:
                this.returnString = "BACK";
                return;
            // "Money" appears at ids 43, 65 and 73, and "Camera" at 46 and 104. Because each id
            // has its own case, editing one of these strings leaves the others untouched. Wording
            // that should match everywhere has to be changed in every case that holds it.
            case 43:
                this.returnString = "Money";
                return;
            case 44:
                this.returnString = "Notoriety";
                return;
            case 45:
                this.returnString = "Alarm Security";
                return;
            case 46:
                this.returnString = "Camera";
                return;
            case 47:
                this.returnString = "Noise";
                return;
            case 48:
                this.returnString = "Lock-picking";
                return;
            case 49:
                this.returnString = "RESTART MISSION";
                return;
            case 50:
                this.returnString = "CONTINUE";
                return;
            case 51:
                this.returnString = "QUIT MISSION";
                return;
            case 52:
                this.returnString = "SETTINGS";
                return;
            case 53:
                this.returnString = "Tutorial";
                return;
            case 54:
                this.returnString = "Busted";
                return;
            case 55:
                this.returnString = "There's no point in going that far";
                return;
            // Ids 56, 61, 121 and 267 are yes-or-no questions. Only the question text is supplied
            // here; the button labels for answering come from other ids, such as 90 and 91 or 50
            // and 71. Nothing in this method ties a question to its answers.
            case 56:
                this.returnString = "Are you sure you want to quit the mission? All unsaved progress will be lost.";
                return;
            case 57:
                this.returnString = "Received a new mission:";
                return;
            case 58:
                this.returnString = "BUY";
                return;
            case 59:
                this.returnString = "CHOOSE";
                return;
            case 60:
                this.returnString = "Results";
                return;
            case 61:
                this.returnString = "Are you sure you want to quit?";
                return;
            case 62:
                this.returnString = "picks the locks";
                return;
            // Ids 62 to 64 are lower-case verb phrases with no subject. They read as the ends of
            // sentences, so they only make sense beside text supplied from somewhere else, since
            // this method never adds one.
            case 63:
                this.returnString = "cracks the safe";
                return;
            case 64:
                this.returnString = "disables alarms and cameras";
                return;
            case 65:
                this.returnString = "Money";
                return;
            case 66:
                this.returnString = "No tool found";
                return;
            // Ids 67 to 69 are statistic names. They carry no count, because GetText returns only
            // fixed text and never puts numbers into it.
            case 67:
                this.returnString = "Perfect Missions";
                return;
            case 68:
                this.returnString = "Number of stolen items";
                return;
            case 69:
                this.returnString = "Number of arrests";
                return;
            case 70:
                this.returnString = "Information";
                return;
            case 71:
                this.returnString = "QUIT";
                return;
            case 72:
                this.returnString = "Stolen";
                return;
            case 73:
                this.returnString = "Money";
                return;
            case 74:
                this.returnString = "Found";
                return;
            case 75:
                this.returnString = "fuse box";
                return;
            case 76:
                this.returnString = "desk for planning robberies";
                return;
            case 77:
                this.returnString = "You found:";
                return;
            // Ids 78 to 104 are short descriptions and first-person remarks about individual
            // objects. Several, such as 80, 84, 95 and 100, are full sentences, while others, such
            // as 78, 79, 82 and 85, are single nouns. Length and punctuation vary from entry to
            // entry.
            case 78:
                this.returnString = "door";
                return;
            case 79:
                this.returnString = "window";
                return;
            case 80:
                this.returnString = "It`s my car, I can cut and run at any time";
                return;
            case 81:
                this.returnString = "the alarm system protects the nearby object";
                return;
            case 82:
                this.returnString = "safe";
                return;
            case 83:
                this.returnString = "wad of cash";
                return;
            case 84:
                this.returnString = "I can hide here";
                return;
            case 85:
                this.returnString = "lamp";
                return;
            case 86:
                this.returnString = "camera control panel";
                return;
            case 87:
                this.returnString = "your car";
                return;
            case 88:
                this.returnString = "ice cream in the fridge";
                return;
            case 89:
                this.returnString = "There might be something interesting here";
                return;
            case 90:
                this.returnString = "continue";
                return;
            case 91:
                this.returnString = "quit";
                return;
            case 92:
                this.returnString = "Started a new mission";
                return;
            case 93:
                this.returnString = "Button";
                return;
            case 94:
                this.returnString = "a boarded up window";
                return;
            case 95:
                this.returnString = "A destroyed wall. I can jump out of here in a pinch";
                return;
            case 96:
                this.returnString = "The switch that controls the gate";
                return;
            case 97:
                this.returnString = "My mission: this nice motorbike";
                return;
            case 98:
                this.returnString = "Mini crane control panel";
                return;
            case 99:
                this.returnString = "Keys to the motorbike";
                return;
            case 100:
                this.returnString = "A painting. Maybe the safe is hidden behind it";
                return;
            case 101:
                this.returnString = "Glass of water";
                return;
            case 102:
                this.returnString = "Router";
                return;
            case 103:
                this.returnString = "Record player";
                return;
            case 104:
                this.returnString = "Camera";
                return;
            case 105:
                this.returnString = "alarm system is deactivated";
                return;
            case 106:
                this.returnString = "This door is under surveillance. I need to find someone in the area who can distract the guard";
                return;
            case 107:
                this.returnString = "CURRENT DESIGN";
                return;
            case 108:
                this.returnString = "Stripper";
                return;
            case 109:
                this.returnString = "The switch that controls the light in the garage";
                return;
            case 110:
                this.returnString = "The switch that controls the light in the billiard room";
                return;
            // Ids 111 and 112 return the same sentence. A caller that picks between them by id
            // still shows identical text, so making them differ means editing one of the two
            // literals.
            case 111:
                this.returnString = "The phone to call the concierge";
                return;
            case 112:
                this.returnString = "The phone to call the concierge";
                return;
            // Ids 113 to 120 are short notices of being noticed or of evidence being found, each a
            // separate id so that each can be worded on its own. Casing is again uneven: 120
            // starts in lower case while its neighbours are capitalised.
            case 113:
                this.returnString = "The camera has spotted you";
                return;
            case 114:
                this.returnString = "The alarm went off";
                return;
            case 115:
                this.returnString = "An open cash register was found";
                return;
            case 116:
                this.returnString = "A stolen item was found";
                return;
            case 117:
                this.returnString = "A broken door was found";
                return;
            case 118:
                this.returnString = "You were seen";
                return;
            case 119:
                this.returnString = "A broken safe was found";
                return;
            case 120:
                this.returnString = "signs of forced entry were found";
                return;
            case 121:
                this.returnString = "are you sure you want to restart the mission?";
                return;
            // Ids 122 to 134 hold the longest strings in the table, several sentences each. The
            // method sets no length limit and adds no line breaks, so fitting them on screen
            // depends on the code that shows them. Some contain an ellipsis or mixed apostrophe
            // styles, and these come back exactly as written.
            case 122:
                this.returnString = "The neighbors' Dollhouse was my first target. I don't have any lockpicks, but I know they keep a spare key in the flower bed next to the house.";
                return;
            case 123:
                this.returnString = "An inconspicuous sewing factory guarded by a sleepy policeman will be my first case. No cameras or alarms. It's a small burglary. The most valuable things are the cloth and the jacket.";
                return;
            case 124:
                this.returnString = "A small store feeds the entire neighborhood with top-notch beef. So why shouldn't I be fed too? In addition to the cash register, there might be some pricey inventory to take.";
                return;
            case 125:
                this.returnString = "This beloved cinema is having a premiere. My main goal is the film reel. I have buyers who are offering good money. I should be careful as they have tightened the security for the event. The film room has an electronic lock, so first I need to find the key card.";
                return;
            case 126:
                this.returnString = "What a stinky place! You`d better carry a gas mask with you. The room reeks of both French cheese and the owner, who prefers counting his money instead of sleeping. You need to distract him and take all the valuables.";
                return;
            case 127:
                this.returnString = "A chic loft in the heart of the city that's surrounded by cameras. I`m pretty sure it`s hiding something valuable. First of all, I should pay attention to any valuable art. Pashkevich also said that the house has a secret room with a safe. I must get in there.";
                return;
            case 128:
                this.returnString = "The shipping company is a small but well-guarded facility. They`ve recently received a valuable package for storage. I need to hurry before the owner picks it up. I should also find the safe and crack it. However, I`ll need to disable the alarm first.";
                return;
            case 129:
                this.returnString = "Curly Danny`s shop is doing well. I need to take both the cash register and some valuable clothes. No security, I just need to properly deal with all the technical security tools.";
                return;
            case 130:
                this.returnString = "It`s the only place in our city that serves pizza. Paulie has a monopoly on the market. My main goal is his laptop. They promised a pretty penny for it.";
                return;
            // The text of id 149 is the first two sentences of id 131, word for word. Likewise, id
            // 148 opens with the same sentence as id 133, except that 133 says "our town" where
            // 148 says "the town". The shared wording exists twice, so a change meant for both
            // must be made in both cases.
            case 131:
                this.returnString = "A safe haven for the residents of our town. Here you can rest up and have a good single malt whiskey. The owner of this bar is an old man who keeps all his earnings in a safe. However, it`s not easy to get access thanks to a lousy building layout and a very loyal guard.";
                return;
            case 132:
                this.returnString = "This abandoned Motel is full of junkies and heroin. The police won't be a problem, but I need to be careful with syringes and the psychos. They shouldn't see me.";
                return;
            case 133:
                this.returnString = "Neon lamps, soft sofas, and dancing girls have been luring the entire male part of our town for many years. As it turns out, this place has a secret: illegal underground poker games. I should be very careful. If I make a mistake... Let's just say, these guys don't call the police.";
                return;
            case 134:
                this.returnString = "The auto shop is nothing but a lair for angry bikers. An expensive bike is waiting for me in one of the garages. I should be careful, as they don't like strangers in their territory.";
                return;
            case 135:
                this.returnString = "you were spotted by the enemy";
                return;
            case 136:
                this.returnString = "A laxative is added";
                return;
            case 137:
                this.returnString = "Homeless";
                return;
            case 138:
                this.returnString = "go home";
                return;
            case 139:
                this.returnString = "Click to continue";
                return;
            // Ids 140 to 143 read as one exchange, with 141 answering 140 and 143 answering 142.
            // Their order on screen is not set here: each call returns one line, so the sequence
            // is whatever order the caller asks for the ids.
            case 140:
                this.returnString = "Hey, buddy, you wanna earn a hundred bucks?";
                return;
            case 141:
                this.returnString = "That depends, what do you want from me?";
                return;
            case 142:
                this.returnString = "It's simple! Come to the pub tonight. I'll break down the door, and you'll distract the guard";
                return;
            case 143:
                this.returnString = "All right, but I want the money up front";
                return;
            case 144:
                this.returnString = "My desk is perfect for planning robberies";
                return;
            case 145:
                this.returnString = "Here is the map of our town. I think I will highlight missions in green.";
                return;
            case 146:
                this.returnString = "A cozy pawnshop ran by my old friend Pashkevich. In the old days, poker games and sports betting took place here.";
                return;
            case 147:
                this.returnString = "The largest car dealership in town. They offer a wide selection of reasonably priced vehicles.";
                return;
            case 148:
                this.returnString = "Neon lamps, soft sofas, and dancing girls have been luring the entire male part of the town for many years. It`s a great place to relax and spend some money.";
                return;
            case 149:
                this.returnString = "A safe haven for the residents of our town. Here you can rest up and have a good single malt whiskey.";
                return;
            // Ids 150 to 247 are item names, with heavy repetition. "Toilet paper" alone has more
            // than a dozen ids, "wad of cash of $500" appears at 155, 157, 159, 162 and 171, "Bag
            // of Weed" at 224 to 227, and "Tire with rim" at 230 to 233. Each id still maps to its
            // own literal.
            case 150:
                this.returnString = "Key";
                return;
            // The ages and amounts in these item names, such as "16yo" here and "$500" at 155, are
            // plain text. GetText does no arithmetic or formatting, so editing such a number
            // changes only what is displayed and nothing that is computed from it.
            case 151:
                this.returnString = "Single Malt. 16yo";
                return;
            case 152:
                this.returnString = "Olive oil";
                return;
            case 153:
                this.returnString = "Single Malt. 18yo";
                return;
            case 154:
                this.returnString = "Axe";
                return;
            case 155:
                this.returnString = "wad of cash of $500";
                return;
            case 156:
                this.returnString = "Single Malt. 12yo";
                return;
            case 157:
                this.returnString = "wad of cash of $500";
                return;
            case 158:
                this.returnString = "Perfume";
                return;
            case 159:
                this.returnString = "wad of cash of $500";
                return;
            case 160:
                this.returnString = "Watering can";
                return;
            case 161:
                this.returnString = "Glass";
                return;
            case 162:
                this.returnString = "wad of cash of $500";
                return;
            case 163:
                this.returnString = "Laptop";
                return;
            case 164:
                this.returnString = "Stereo system";
                return;
            case 165:
                this.returnString = "Hoover";
                return;
            case 166:
                this.returnString = "Toilet paper";
                return;
            case 167:
                this.returnString = "Toilet paper";
                return;
            case 168:
                this.returnString = "Toilet paper";
                return;
            case 169:
                this.returnString = "Dress";
                return;
            case 170:
                this.returnString = "Toilet paper";
                return;
            case 171:
                this.returnString = "wad of cash of $500";
                return;
            case 172:
                this.returnString = "suitcase of cash of $10000";
                return;
            case 173:
                this.returnString = "Bunny";
                return;
            case 174:
                this.returnString = "Collectible doll";
                return;
            case 175:
                this.returnString = "Xerox";
                return;
            case 176:
                this.returnString = "Toilet paper";
                return;
            case 177:
                this.returnString = "Statuette";
                return;
            case 178:
                this.returnString = "Mini washer";
                return;
            case 179:
                this.returnString = "Cleaver";
                return;
            case 180:
                this.returnString = "Toilet paper";
                return;
            case 181:
                this.returnString = "Kettle";
                return;
            case 182:
                this.returnString = "Toilet paper";
                return;
            case 183:
                this.returnString = "Scales";
                return;
            case 184:
                this.returnString = "Paulie`s laptop";
                return;
            case 185:
                this.returnString = "Toilet paper";
                return;
            case 186:
                this.returnString = "Toilet paper";
                return;
            case 187:
                this.returnString = "Olive oil";
                return;
            case 188:
                this.returnString = "Pot";
                return;
            case 189:
                this.returnString = "Pan";
                return;
            case 190:
                this.returnString = "Toilet paper";
                return;
            case 191:
                this.returnString = "Extinguisher";
                return;
            case 192:
                this.returnString = "Printer";
                return;
            case 193:
                this.returnString = "Laptop";
                return;
            case 194:
                this.returnString = "Bag";
                return;
            case 195:
                this.returnString = "Book";
                return;
            case 196:
                this.returnString = "Sneakers";
                return;
            case 197:
                this.returnString = "Key Card";
                return;
            case 198:
                this.returnString = "Kettle";
                return;
            case 199:
                this.returnString = "Package";
                return;
            // Some names repeat between nearby ids, for example "Cleaver" at 179 and 201, "Scales"
            // at 183 and 203, "Kettle" at 181, 198 and 243, and "Extinguisher" at 191 and 205. A
            // search by text will find several cases, and the id is what tells them apart.
            case 200:
                this.returnString = "Ficus";
                return;
            case 201:
                this.returnString = "Cleaver";
                return;
            case 202:
                this.returnString = "Cheese";
                return;
            case 203:
                this.returnString = "Scales";
                return;
            case 204:
                this.returnString = "Toilet paper";
                return;
            case 205:
                this.returnString = "Extinguisher";
                return;
            case 206:
                this.returnString = "Film reel";
                return;
            case 207:
                this.returnString = "Ladies handbag";
                return;
            case 208:
                this.returnString = "Phone";
                return;
            case 209:
                this.returnString = "Iron";
                return;
            case 210:
                this.returnString = "Cloth";
                return;
            case 211:
                this.returnString = "Jacket";
                return;
            case 212:
                this.returnString = "Toilet paper";
                return;
            case 213:
                this.returnString = "Pizza";
                return;
            case 214:
                this.returnString = "Key";
                return;
            case 215:
                this.returnString = "The Iliad rare edition";
                return;
            case 216:
                this.returnString = "Perfume";
                return;
            case 217:
                this.returnString = "Perfume";
                return;
            case 218:
                this.returnString = "Laptop";
                return;
            case 219:
                this.returnString = "Statuette";
                return;
            case 220:
                this.returnString = "Single Malt. 30yo";
                return;
            case 221:
                this.returnString = "Single Malt. 25yo";
                return;
            case 222:
                this.returnString = "Single Malt. 50yo";
                return;
            case 223:
                this.returnString = "Toilet paper";
                return;
            case 224:
                this.returnString = "Bag of Weed";
                return;
            case 225:
                this.returnString = "Bag of Weed";
                return;
            case 226:
                this.returnString = "Bag of Weed";
                return;
            case 227:
                this.returnString = "Bag of Weed";
                return;
            case 228:
                this.returnString = "Bag of Heroin";
                return;
            case 229:
                this.returnString = "Laxative";
                return;
            case 230:
                this.returnString = "Tire with rim";
                return;
            case 231:
                this.returnString = "Tire with rim";
                return;
            case 232:
                this.returnString = "Tire with rim";
                return;
            case 233:
                this.returnString = "Tire with rim";
                return;
            case 234:
                this.returnString = "Bourbon";
                return;
            case 235:
                this.returnString = "Toilet paper";
                return;
            case 236:
                this.returnString = "Billiard cue";
                return;
            case 237:
                this.returnString = "Toilet paper";
                return;
            case 238:
                this.returnString = "Guitar";
                return;
            case 239:
                this.returnString = "Billiard cue";
                return;
            case 240:
                this.returnString = "motorbike keys";
                return;
            case 241:
                this.returnString = "Popcorn";
                return;
            case 242:
                this.returnString = "Collectible sneakers";
                return;
            case 243:
                this.returnString = "Kettle";
                return;
            case 244:
                this.returnString = "Deck of cards";
                return;
            case 245:
                this.returnString = "Antique gun";
                return;
            case 246:
                this.returnString = "Antique gun";
                return;
            // Ids 248 and 249 are single descriptive sentences. They are followed by the label
            // "FLY TO" at 250, by four place names at 251 to 254, and by four one-line
            // descriptions at 255 to 258, listed in the same order as those four names.
            case 247:
                this.returnString = "Grilled meat";
                return;
            case 248:
                this.returnString = "Here you can make your dreams come true by buying a house by the ocean anywhere in the world.";
                return;
            case 249:
                this.returnString = "Here you can turn your shed into a palace or your palace into a shed, depending on what the customer wants!";
                return;
            case 250:
                this.returnString = "FLY TO";
                return;
            case 251:
                this.returnString = "Mexico, Cancun";
                return;
            case 252:
                this.returnString = "Bali";
                return;
            case 253:
                this.returnString = "Maldives";
                return;
            case 254:
                this.returnString = "Miami";
                return;
            case 255:
                this.returnString = "A little house on the Caribbean coast";
                return;
            case 256:
                this.returnString = "Nice apartments on the coast of the Indian Ocean";
                return;
            case 257:
                this.returnString = "A premium bungalow in the heart of the Indian Ocean";
                return;
            case 258:
                this.returnString = "A luxury villa on the Atlantic coast";
                return;
            // "Price:" carries no amount. As with the other colon-ended labels, whatever follows
            // it is put together outside this method.
            case 259:
                this.returnString = "Price:";
                return;
            // Ids 260 to 266 are short one-line remarks. Ids 262, 265 and 266 use a typographic
            // apostrophe, while other entries use a straight quote or a backtick. These characters
            // come back unchanged, so the way they look depends entirely on the literal stored
            // here.
            case 260:
                this.returnString = "Another sad day has passed...";
                return;
            case 261:
                this.returnString = "Money used to come easily...";
                return;
            case 262:
                this.returnString = "I’m so tired.. Honest work is not for me";
                return;
            case 263:
                this.returnString = "What a dump...";
                return;
            case 264:
                this.returnString = "My story is just beginning!";
                return;
            case 265:
                this.returnString = "Dear neighbors, it’s time for a friendly visit!";
                return;
            case 266:
                this.returnString = "It’s time for change!";
                return;
            case 267:
                this.returnString = "Do you want to start a new game?";
                return;
            case 268:
                this.returnString = "NEW GAME";
                return;
            case 269:
                this.returnString = "CREATED BY";
                return;
            // Ids 270 to 277 are lower-case settings and control labels. Like every other case,
            // each is a fixed literal with no placeholder, so any value shown next to a label,
            // such as a volume or a resolution, is not part of this text.
            case 270:
                this.returnString = "sound";
                return;
            case 271:
                this.returnString = "music";
                return;
            case 272:
                this.returnString = "screen resolution";
                return;
            case 273:
                this.returnString = "full screen";
                return;
            case 274:
                this.returnString = "Click to show all interactive objects";
                return;
            case 275:
                this.returnString = "action";
                return;
            case 276:
                this.returnString = "camera control";
                return;
            case 277:
                this.returnString = "camera rotation";
                return;
            // Any id without a case, meaning zero, negatives and anything from 278 up, lands here.
            // The fallback is an ordinary string, not null, so code that shows the result displays
            // "none" rather than failing. Code that needs to spot an unknown id can only compare
            // against this literal, and that test would also match if a real entry were ever given
            // the same text.
            default:
                this.returnString = "none";
                return;
        }
    }
}
