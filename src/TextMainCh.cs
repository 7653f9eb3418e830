/*
 * Maps a numeric text id to a fixed Traditional Chinese string for the game's interface and story.
 * A single switch runs on each call and writes the chosen string into returnString, so nothing is
 * returned directly. A caller calls GetText first and then reads returnString, which keeps the
 * text of the most recent call until the next one replaces it. Ids are grouped loosely by topic:
 * places, prompts, tools, menu labels, object descriptions, mission briefings, loot names, real
 * estate offers and settings. Any id without a case yields the English word "none".
 */
using UnityEngine;

/// <summary>
/// Chinese-language text table. It declares no fields, so returnString is reached through its base
/// types.
/// </summary>
public class TextMainCh : TextBase, InterfaceTranslate
{
    /// <summary>
    /// Uses only id and stores its answer in returnString. No case throws, so every int, including
    /// 0 and negatives, leaves some string there.
    /// </summary>
    public void GetText(int id)
    {
        // Each case assigns one string literal and breaks, so exactly one assignment happens per
        // call. Adding a language line means adding a case with a new unused id; reusing an id
        // would not compile, since C# rejects duplicate case labels.
        switch (id)
        {
            // Ids 1 to 13 name the heist locations and city places in a block, e.g. GetText(3)
            // sets returnString to the butcher shop name.
            case 1:
                returnString = "鄰居的房子";
                break;
            case 2:
                returnString = "縫紉工廠";
                break;
            case 3:
                returnString = "肉舖";
                break;
            case 4:
                returnString = "電影院";
                break;
            case 5:
                returnString = "乳品店";
                break;
            case 6:
                // Kept as the Latin word, unlike its neighbours; the briefing at id 127 uses the
                // same word in lowercase.
                returnString = "Loft";
                break;
            case 7:
                returnString = "運輸公司";
                break;
            case 8:
                returnString = "服裝店";
                break;
            case 9:
                returnString = "比薩店";
                break;
            case 10:
                returnString = "酒館";
                break;
            case 11:
                returnString = "汽車旅店";
                break;
            case 12:
                returnString = "夜店";
                break;
            case 13:
                returnString = "拉風中心";
                break;
            // Id 14 is a hint about finding an axe to break boards, placed between place names; id
            // 15 returns to naming a place, the car dealer.
            case 14:
                returnString = "找一把斧頭來破壞木板";
                break;
            case 15:
                returnString = "汽車仲介店";
                break;
            // Ids 16 to 23 are short first-person refusals and status lines, such as a locked
            // window, no key, or the police blocking the road ending the mission.
            case 16:
                returnString = "尋找鑰匙";
                break;
            case 17:
                returnString = "窗子鎖上了";
                break;
            case 18:
                returnString = "鎖上了";
                break;
            case 19:
                returnString = "我沒法去那裡";
                break;
            case 20:
                returnString = "我得打開門";
                break;
            case 21:
                returnString = "我沒有鑰匙";
                break;
            case 22:
                returnString = "警察把路封鎖了，任務失敗";
                break;
            case 23:
                returnString = "我得回家繼續工作";
                break;
            // Ids 24 to 26 add three more places, a pawn shop, a home renovation firm and a real
            // estate agency, which the descriptions at 249 and 248 match.
            case 24:
                returnString = "當舖";
                break;
            case 25:
                returnString = "家裝公司";
                break;
            case 26:
                returnString = "房仲公司";
                break;
            case 27:
                returnString = "返回工作";
                break;
            case 28:
                returnString = "新工具";
                break;
            case 29:
                returnString = "點擊對象獲取資訊";
                break;
            // Ids 30 to 35 name tools in one run: crowbar, lockpicks, drill, saw, soldering iron
            // and tablet.
            case 30:
                returnString = "鐵棍";
                break;
            case 31:
                returnString = "開鎖工具";
                break;
            case 32:
                returnString = "電鑽";
                break;
            case 33:
                returnString = "電鋸";
                break;
            case 34:
                returnString = "電烙鐵";
                break;
            case 35:
                returnString = "平板電腦";
                break;
            case 36:
                returnString = "加載中";
                break;
            // Id 37 is the toilet paper collection title, and id 39 is its first-person
            // description; many loot names further down are toilet paper, matching this
            // collection.
            case 37:
                returnString = "廁紙收藏";
                break;
            case 38:
                returnString = "去";
                break;
            case 39:
                returnString = "這是我的收藏。有時偷一卷廁紙可比開保險箱還難。";
                break;
            case 40:
                returnString = "搶劫完成";
                break;
            case 41:
                returnString = "開始任務";
                break;
            case 42:
                returnString = "退回";
                break;
            // Ids 43, 65 and 73 all give the same word for money. Each id is still its own entry,
            // so a caller can ask for any of them and receive identical text.
            case 43:
                returnString = "錢";
                break;
            case 44:
                returnString = "犯罪翹楚";
                break;
            case 45:
                returnString = "警報系統";
                break;
            case 46:
                returnString = "監控";
                break;
            // Ids 45 to 48 name the alarm, surveillance, noise and lockpicking, in that order.
            case 47:
                returnString = "噪音";
                break;
            case 48:
                returnString = "開鎖";
                break;
            // Id 49 is the restart-mission label, and id 121 is its confirmation question; id 51
            // and id 56 pair the same way for aborting a mission.
            case 49:
                returnString = "重來任務";
                break;
            // The same word for continue appears again at id 90, and the exit word at 71 appears
            // again at 91.
            case 50:
                returnString = "繼續";
                break;
            case 51:
                returnString = "中止任務";
                break;
            case 52:
                returnString = "設定";
                break;
            case 53:
                returnString = "教程";
                break;
            case 54:
                returnString = "慘了";
                break;
            case 55:
                returnString = "沒有意義要那麼冒險";
                break;
            // Ends with a warning that unsaved progress is lost; the text only states this, it
            // does not enforce it.
            case 56:
                returnString = "你確認要中止任務嗎？所有未儲存的紀錄將丟失。";
                break;
            // Ends with a full-width colon, shaped as a prefix for text placed after it; ids 77
            // and 259 follow the same pattern.
            case 57:
                returnString = "收到一項新任務：";
                break;
            case 58:
                returnString = "購買";
                break;
            case 59:
                returnString = "選擇";
                break;
            case 60:
                returnString = "結果";
                break;
            case 61:
                returnString = "你確認要退出嗎？";
                break;
            case 62:
                returnString = "選擇門鎖";
                break;
            // Ids 62 to 64 are goal lines: pick the door lock, crack the safe, switch off alarm
            // and surveillance.
            case 63:
                returnString = "破解保險箱";
                break;
            case 64:
                returnString = "關閉警報和監控";
                break;
            case 65:
                returnString = "錢";
                break;
            case 66:
                returnString = "沒有發現工具";
                break;
            case 67:
                returnString = "完美任務";
                break;
            // Ids 67 to 69 read as result labels: a perfect mission, the count of stolen items and
            // the number of arrests.
            case 68:
                returnString = "偷竊物品數量";
                break;
            case 69:
                returnString = "羈押次數";
                break;
            case 70:
                returnString = "資訊";
                break;
            case 71:
                returnString = "退出";
                break;
            case 72:
                returnString = "偷竊物品";
                break;
            case 73:
                returnString = "錢";
                break;
            case 74:
                returnString = "找到";
                break;
            case 75:
                returnString = "電控箱";
                break;
            case 76:
                returnString = "搶劫策劃用桌";
                break;
            case 77:
                returnString = "你找到了：";
                break;
            // From 78 onward most entries are names or first-person remarks for objects in a
            // scene, such as door, window, safe, light and the player's car.
            case 78:
                returnString = "門";
                break;
            case 79:
                returnString = "窗子";
                break;
            case 80:
                returnString = "這可是我的車，我能隨時逃走";
                break;
            case 81:
                returnString = "警報系統保護周邊對象";
                break;
            case 82:
                returnString = "保險箱";
                break;
            case 83:
                returnString = "成疊現金";
                break;
            case 84:
                returnString = "我可以藏在這裡";
                break;
            case 85:
                returnString = "燈";
                break;
            case 86:
                returnString = "監控控制台";
                break;
            case 87:
                returnString = "你的車";
                break;
            case 88:
                returnString = "冰箱中的冰淇淋";
                break;
            case 89:
                returnString = "這裡也許有個小驚喜";
                break;
            case 90:
                returnString = "繼續";
                break;
            // Duplicates the exit word at id 71; the two ids return identical text.
            case 91:
                returnString = "退出";
                break;
            case 92:
                returnString = "已添加一項新任務";
                break;
            case 93:
                returnString = "按鍵";
                break;
            case 94:
                returnString = "一扇木板釘住的窗子";
                break;
            case 95:
                returnString = "破敗的牆。我不費吹灰之力就能跳出去";
                break;
            case 96:
                returnString = "這個開關控制大門";
                break;
            case 97:
                returnString = "拉風的機車，我的主要目標";
                break;
            case 98:
                returnString = "小吊臂控制台";
                break;
            // Id 99 is a key that came from the motorcycle named at id 97; id 240 later gives the
            // motorcycle key as a loot name.
            case 99:
                returnString = "來自機車的鑰匙";
                break;
            case 100:
                returnString = "油畫，也許保險箱就藏在這後面";
                break;
            case 101:
                returnString = "瓶裝水";
                break;
            case 102:
                returnString = "路由器";
                break;
            case 103:
                returnString = "電唱機";
                break;
            case 104:
                returnString = "監控";
                break;
            case 105:
                returnString = "警報系統已關閉";
                break;
            case 106:
                returnString = "那扇門有監控。我要找個熟人來引開警衛的注意";
                break;
            case 107:
                returnString = "目前設計";
                break;
            case 108:
                returnString = "脫衣舞孃";
                break;
            case 109:
                returnString = "這個開關控制車庫照明";
                break;
            case 110:
                returnString = "這個開關控制桌球室照明";
                break;
            case 111:
                returnString = "公寓管理員專線電話";
                break;
            // Ids 111 and 112 hold exactly the same sentence, so either id gives the same text.
            case 112:
                returnString = "公寓管理員專線電話";
                break;
            // Ids 113 to 120 are detection messages: the camera has locked on, the alarm has
            // started, or evidence such as the cash register, stolen items, a broken door, a
            // broken safe or signs of break-in has been found.
            case 113:
                returnString = "監控鎖定了你";
                break;
            case 114:
                returnString = "警報啟動";
                break;
            case 115:
                returnString = "發現收款機";
                break;
            case 116:
                returnString = "發現偷竊物品";
                break;
            case 117:
                returnString = "發現破門";
                break;
            case 118:
                returnString = "你被看到了";
                break;
            case 119:
                returnString = "發現破損保險箱";
                break;
            case 120:
                returnString = "發現非法闖入跡象";
                break;
            case 121:
                returnString = "你確認要重來任務嗎？";
                break;
            // Ids 122 to 134 are mission briefings, one paragraph per location, in the same order
            // as the place names at ids 1 to 13; they are the longest strings in the table.
            case 122:
                returnString = "鄰居的玩具屋是我的第一目標。我沒有任何開鎖工具，但我看到有把備用鑰匙留在房子旁邊的花壇裡。";
                break;
            case 123:
                returnString = "我的第一起案件將會是由一個熟睡的警察守衛的不起眼的縫紉工廠。沒有監控和警報。這只是個小偷竊，那裡最值錢的就是衣服和外套了。";
                break;
            case 124:
                // Contains curly quotation marks inside the literal; they are ordinary characters
                // and need no escaping in a C# string.
                returnString = "一家小店為整個社區提供頂級牛肉。為何不“提供”給我條生路呢？除了收款機以外，一定還有其他驚喜寶藏。";
                break;
            case 125:
                returnString = "這家受人喜愛的電影院在進行一場首映禮。我的主要目標是電影膠片。已經有弟兄因為這個付出代價了。我要多加小心首映禮上他們森嚴的保全。電影膠片室有一把電子鎖，所以我要先找到鑰匙卡。";
                break;
            case 126:
                returnString = "真是個惡臭的地方！你最好身上有防毒面具。這屋子聞起來就像是藍紋乳酪和愛財如命的店主本人。你要引開他的注意力，拿走所有值錢的東西。";
                break;
            case 127:
                returnString = "有個別緻的loft位於城市中心，被電影院所環繞。我肯定那裡藏著些值錢的東西。首先，我要先注意藝術品。帕史凱維奇也跟我提過那裡有個秘室，裡面有保險箱。我得去那裡一趟。";
                break;
            case 128:
                returnString = "這家運輸公司雖然規模小，但戒備森嚴。他們收到了一個值錢的包裹。我要趕在包裹主人拿走前拿到它。同時我還要找到保險箱並破解開。不過在那之前要關閉警報。";
                break;
            case 129:
                returnString = "捲髮丹尼店生意不錯。我既要偷收款機的錢，順便也要拿些值錢的衣服。沒有保全人員，只要搞定那些物理保全設備就好。";
                break;
            case 130:
                returnString = "這是城中唯一賣比薩的地方。保利在市場中處於壟斷地位。我的主要目標是他的筆電，他們承諾這東西能給個好價錢。";
                break;
            case 131:
                returnString = "一處我們城中居民的避風港。這裡既有啤酒又有上好的單一麥芽威士忌。酒吧老闆是個老頭子，所有積蓄都放在家中的保險箱裡。考慮到這裡的爛風水和忠誠的守衛，要進去可不容易。";
                break;
            case 132:
                returnString = "這處廢棄的汽車旅店裡面都是毒蟲和海洛因。這裡沒有警察的威脅，我只要多加提防注射器和這群瘋子就好。他們不該看到我。";
                break;
            case 133:
                returnString = "霓虹燈、軟沙發和勁舞的妹子們，多年來一直吸引著城中的所有男士。其實這裡還有一個地下撲克牌博彩中心。我要多加小心，要是有什麼差池. 去的不會是監獄，而是地獄。";
                break;
            case 134:
                returnString = "「拉風中心」，一群機車迷的老巢，他們在這裡混日子。車庫裡有台值錢的機車在等我。我要多加小心，他們不喜歡在自己地盤上看到不速之客。";
                break;
            case 135:
                // Id 135 says the enemy has spotted the player. Id 136 confirms the laxative was
                // added, and 229 names the laxative as an item.
                returnString = "你被敵人發現了";
                break;
            case 136:
                returnString = "已添加瀉藥";
                break;
            case 137:
                returnString = "無家可歸";
                break;
            case 138:
                returnString = "回家";
                break;
            case 139:
                returnString = "點擊繼續";
                break;
            case 140:
                // Ids 140 to 143 are a four-line exchange in which the two speakers take turns,
                // offering and then accepting payment for distracting a guard at the tavern.
                returnString = "你好，老兄，想掙100塊錢嗎？";
                break;
            case 141:
                returnString = "有點想，但我害怕你提出的要求";
                break;
            case 142:
                returnString = "很簡單，今晚到酒館來。我搞定大門，你引開守衛的注意。";
                break;
            case 143:
                returnString = "好的，但我要先拿到錢";
                break;
            case 144:
                returnString = "我的桌子是策劃搶竊的絕佳地方";
                break;
            case 145:
                returnString = "這是我們城市的地圖。我會把把各項任務高亮為綠色。";
                break;
            case 146:
                // Id 146 describes the pawn shop at 24, and id 147 describes the car dealer at 15.
                returnString = "一家既老舊又愜意的當舖就在這建築裡。曾幾何時，人們在這裡打撲克，帕史凱維奇收賭注。";
                break;
            case 147:
                returnString = "這裡最大的購物中心售賣汽車。你能便捷安全地以最心儀的價格買到汽車。";
                break;
            case 148:
                // Ids 148 and 149 repeat the opening sentences of the briefings at 133 and 131,
                // then end differently or stop there.
                returnString = "霓虹燈、軟沙發和勁舞的妹子們，多年來一直吸引著城中的所有男士。這是個放鬆和花錢的好地方。";
                break;
            case 149:
                returnString = "一處我們城中居民的避風港。這裡既有啤酒又有上好的單一麥芽威士忌。";
                break;
            // From 150 up to 247 the entries are item and loot names, often repeated, so the same
            // text can come back for many ids.
            case 150:
                returnString = "鑰匙";
                break;
            case 151:
                returnString = "16年釀單一麥芽威士忌";
                break;
            case 152:
                returnString = "橄欖油";
                break;
            case 153:
                returnString = "18年釀單一麥芽威士忌";
                break;
            case 154:
                returnString = "斧頭";
                break;
            case 155:
                // Ids 155, 157, 159, 162 and 171 all name a 500 dollar stack of cash, and 172
                // names a 1000 dollar stack. The amount is part of the text only; nothing here
                // computes it.
                returnString = "500美元一疊現金";
                break;
            case 156:
                returnString = "12年釀單一麥芽威士忌";
                break;
            case 157:
                returnString = "500美元一疊現金";
                break;
            case 158:
                returnString = "香水";
                break;
            case 159:
                returnString = "500美元一疊現金";
                break;
            case 160:
                returnString = "噴壺";
                break;
            case 161:
                returnString = "啤酒壺";
                break;
            case 162:
                returnString = "500美元一疊現金";
                break;
            case 163:
                returnString = "筆電";
                break;
            case 164:
                returnString = "音響";
                break;
            case 165:
                returnString = "吸塵器";
                break;
            case 166:
                // Toilet paper recurs at many ids between 166 and 237, scattered among other loot,
                // and every one of them returns the same word.
                returnString = "廁紙";
                break;
            case 167:
                returnString = "廁紙";
                break;
            case 168:
                returnString = "廁紙";
                break;
            case 169:
                returnString = "洋裝";
                break;
            case 170:
                returnString = "廁紙";
                break;
            case 171:
                returnString = "500美元一疊現金";
                break;
            case 172:
                returnString = "1000美元一疊現金";
                break;
            case 173:
                returnString = "兔子";
                break;
            case 174:
                returnString = "收藏品洋娃娃";
                break;
            case 175:
                returnString = "全錄影印機";
                break;
            case 176:
                returnString = "廁紙";
                break;
            case 177:
                returnString = "小雕像";
                break;
            case 178:
                returnString = "小型清洗機";
                break;
            case 179:
                returnString = "剁肉刀";
                break;
            case 180:
                returnString = "廁紙";
                break;
            case 181:
                returnString = "水壺";
                break;
            case 182:
                returnString = "廁紙";
                break;
            case 183:
                returnString = "磅秤";
                break;
            case 184:
                returnString = "保利的筆電";
                break;
            case 185:
                returnString = "廁紙";
                break;
            case 186:
                returnString = "廁紙";
                break;
            case 187:
                returnString = "橄欖油";
                break;
            case 188:
                returnString = "鍋子";
                break;
            case 189:
                returnString = "平底鍋";
                break;
            case 190:
                returnString = "廁紙";
                break;
            case 191:
                returnString = "滅火器";
                break;
            case 192:
                returnString = "印表機";
                break;
            case 193:
                returnString = "筆電";
                break;
            case 194:
                returnString = "包";
                break;
            case 195:
                returnString = "書籍";
                break;
            case 196:
                returnString = "運動鞋";
                break;
            case 197:
                returnString = "鑰匙卡";
                break;
            case 198:
                returnString = "水壺";
                break;
            case 199:
                returnString = "包裹";
                break;
            case 200:
                returnString = "無花果";
                break;
            case 201:
                returnString = "剁肉刀";
                break;
            case 202:
                returnString = "乳酪";
                break;
            case 203:
                returnString = "磅秤";
                break;
            case 204:
                returnString = "廁紙";
                break;
            case 205:
                returnString = "滅火器";
                break;
            case 206:
                returnString = "電影膠片";
                break;
            case 207:
                returnString = "女士手提包";
                break;
            case 208:
                returnString = "電話";
                break;
            case 209:
                returnString = "熨斗";
                break;
            case 210:
                returnString = "衣服";
                break;
            case 211:
                returnString = "外套";
                break;
            case 212:
                returnString = "廁紙";
                break;
            case 213:
                returnString = "比薩";
                break;
            case 214:
                returnString = "鑰匙";
                break;
            case 215:
                returnString = "伊利亞德珍藏版";
                break;
            case 216:
                returnString = "香水";
                break;
            case 217:
                returnString = "香水";
                break;
            case 218:
                returnString = "筆電";
                break;
            case 219:
                returnString = "小雕像";
                break;
            case 220:
                returnString = "30年釀單一麥芽威士忌";
                break;
            case 221:
                returnString = "25年釀單一麥芽威士忌";
                break;
            case 222:
                returnString = "50年釀單一麥芽威士忌";
                break;
            case 223:
                returnString = "廁紙";
                break;
            case 224:
                // Ids 224 to 227 give one identical word, and ids 230 to 233 give another
                // identical word for wheel and tyre; each group keeps separate ids.
                returnString = "大麻";
                break;
            case 225:
                returnString = "大麻";
                break;
            case 226:
                returnString = "大麻";
                break;
            case 227:
                returnString = "大麻";
                break;
            case 228:
                returnString = "海洛因小包";
                break;
            case 229:
                returnString = "瀉藥";
                break;
            case 230:
                returnString = "輪轂輪胎";
                break;
            case 231:
                returnString = "輪轂輪胎";
                break;
            case 232:
                returnString = "輪轂輪胎";
                break;
            case 233:
                returnString = "輪轂輪胎";
                break;
            case 234:
                returnString = "波本酒";
                break;
            case 235:
                returnString = "廁紙";
                break;
            case 236:
                returnString = "桌球桿";
                break;
            case 237:
                returnString = "廁紙";
                break;
            case 238:
                returnString = "吉他";
                break;
            case 239:
                returnString = "桌球桿";
                break;
            case 240:
                returnString = "機車鑰匙";
                break;
            case 241:
                returnString = "爆米花";
                break;
            case 242:
                returnString = "收藏品運動鞋";
                break;
            case 243:
                returnString = "水壺";
                break;
            case 244:
                returnString = "一副撲克牌";
                break;
            case 245:
                // Ids 245 and 246 return the same antique gun name; 247 closes the item block.
                returnString = "古董鎗";
                break;
            case 246:
                returnString = "古董鎗";
                break;
            case 247:
                returnString = "烤肉";
                break;
            case 248:
                // Ids 248 and 249 describe the real estate agency and the renovation firm. Ids 250
                // to 258 belong to the beachfront property offer text.
                returnString = "在這裡，你可以夢想成真，在全世界不同地方的海邊買一棟房子。";
                break;
            case 249:
                returnString = "在這裡，你可以將窩棚變成宮殿，或洽然相反，這都取決於客戶的需求。";
                break;
            case 250:
                returnString = "飛往";
                break;
            case 251:
                // Ids 251 to 254 name destinations, and 255 to 258 describe properties in the same
                // geographic order, so destination id plus 4 gives its description, e.g. 251 (a
                // Caribbean resort town) pairs with 255 (a Caribbean coast cottage).
                returnString = "墨西哥坎昆";
                break;
            case 252:
                returnString = "峇里島";
                break;
            case 253:
                returnString = "馬爾代夫";
                break;
            case 254:
                returnString = "邁阿密";
                break;
            case 255:
                returnString = "一座座落在加勒比海岸的小屋";
                break;
            case 256:
                returnString = "座落在印度洋海岸的別墅";
                break;
            case 257:
                returnString = "一棟位於印度洋中心的豪華洋房";
                break;
            case 258:
                returnString = "一幢座落在大西洋海岸的豪華別墅";
                break;
            case 259:
                // Another full-width-colon prefix, here for a price; the number itself does not
                // come from this table.
                returnString = "價格：";
                break;
            case 260:
                // Ids 260 to 266 are short first-person lines in a story voice.
                returnString = "又一個難過的一天結束了";
                break;
            case 261:
                returnString = "之前我可以負擔一切";
                break;
            case 262:
                returnString = "我厭煩了. 好人生活不適合我";
                break;
            case 263:
                returnString = "真是掃興";
                break;
            case 264:
                returnString = "我的故事剛剛開始！";
                break;
            case 265:
                returnString = "鄰居們，是時候來次友好訪問了！";
                break;
            case 266:
                returnString = "是時候改變了！";
                break;
            case 267:
                // Id 267 asks whether to start a new game, and id 268 is the new game label
                // itself.
                returnString = "你想展開新遊戲？";
                break;
            case 268:
                returnString = "新遊戲";
                break;
            case 269:
                // Ids 269 to 273 are menu and settings labels: credits, sound, music, screen
                // resolution and full screen.
                returnString = "製作";
                break;
            case 270:
                returnString = "聲音";
                break;
            case 271:
                returnString = "音樂";
                break;
            case 272:
                returnString = "螢幕解析度";
                break;
            case 273:
                returnString = "全螢幕";
                break;
            case 274:
                // Ids 274 to 277 are control hints: show all interactive objects, action, camera
                // control and camera rotation.
                returnString = "點擊顯示所有交互對象";
                break;
            case 275:
                returnString = "動作";
                break;
            case 276:
                returnString = "監控控制";
                break;
            case 277:
                returnString = "旋轉監控";
                break;
            // Catches every id without a case, e.g. 0, -5 or 278, and stores the literal English
            // word "none". It is a normal non-empty string, so a caller sees no error and must
            // compare against this word to detect a missing entry.
            default:
                returnString = "none";
                break;
        }
    }
}
