/// <summary>
/// Maps a numeric dialogue id to a fixed line of story dialogue written in Chinese. It covers ids 1
/// through 98 and falls back to "none" for anything else. GetText stores its answer in returnString
/// instead of returning it, so a caller must call GetText and then read returnString before the
/// next call replaces it. Neighbouring ids usually trade turns between the speakers of one scene,
/// so the order of ids, not this class, carries the flow of the story.
/// </summary>
public class TextDialogCh : TextBase,InterfaceTranslate
{
	/// <summary>
	/// The method keeps no state of its own. Each call overwrites returnString completely, so
	/// reading it after a later call loses the earlier line. Passing the same id twice gives the
	/// same text both times.
	/// </summary>
	public void GetText(int id)
	{
		// There is one case for every id from 1 to 98 with no gaps, so any id in that range
		// selects a real line. An id of 0, a negative number or anything above 98 drops to
		// default.
		switch (id)
		{
		// Ids 1 to 10 form the opening exchange: a greeting, the request for work, the first
		// target and the crowbar handed over.
		case 1:
			returnString = "你好，帕史凱維奇。都還好嗎？兄弟";
			break;
		case 2:
			returnString = "你好，老朋友。有何貴幹？來買吉他弦？";
			break;
		case 3:
			returnString = "我又重操舊業了。我厭煩了做好人。我需要的正是你的幫助。";
			break;
		case 4:
			returnString = "大好消息！開鎖仔重回江湖了？要知道我對這行沒興趣了。我們來看看怎麼幫你。";
			break;
		case 5:
			returnString = "小型縫紉工廠怎麼樣？沒有警報，沒有監控。只要悄悄開鎖，避開熟睡的警衛就好。";
			break;
		case 6:
			returnString = "好啊。目標呢？";
			break;
		case 7:
			returnString = "通常他們製造高品質日本純棉洋裝。要是走運的話，你能找到高檔客製化外套。因為稀有，所以值大價錢。";
			break;
		case 8:
			returnString = "聽起來不錯，可我沒有工具。";
			break;
		case 9:
			returnString = "我目前只能給你鐵棍。不過再等等我能給你些值錢的東西。";
			break;
		case 10:
			returnString = "謝了，該幹活了。";
			break;
		case 11:
			returnString = "晚安，有什麼消息嗎？";
			break;
		case 12:
			returnString = "你好，還不是時候。你要先完成之前的任務。";
			break;
		case 13:
			returnString = "你被耍了。";
			break;
		case 14:
			returnString = "哇～你給我帶了比薩。真是時候。艾士頓對決曼徹斯特城市，決賽。看精彩比賽，喝麥芽威士忌。要一起嗎？";
			break;
		case 15:
			returnString = "抱歉，我要工作。";
			break;
		case 16:
			returnString = "那好吧，可我現在沒有工作給你。";
			break;
		case 17:
			returnString = "我鄰居一家昨天去度家庭假期去了。不用開鎖工具就能搞定。因為他們是大好人，總把鑰匙留在房子旁邊的花壇裡。";
			break;
		case 18:
			returnString = "好耶，我等不及要開工了。";
			break;
		// Ids 19 and 20 are spoken by one character alone during the first break-in, not as part
		// of a two-person exchange.
		case 19:
			returnString = "我到這房子裡來搜刮錢和值錢的東西";
			break;
		case 20:
			returnString = "好啦。我現在可以帶著我的戰利品離開了，或者繼續再搜刮看看。";
			break;
		case 21:
			returnString = "是啊，我又重操舊業了，我都開始聞到錢的味道了。接著幹嘛？帕史凱維奇知道的。他一定會給我小提示和工具的。";
			break;
		case 22:
			returnString = "幹得不錯，兄弟。這是所有報紙的評價。";
			break;
		case 23:
			returnString = "我們剛開始，對吧？";
			break;
		case 24:
			returnString = "你幹活的時候，我在忙著給你找下一個工作。我給你找到了。";
			break;
		case 25:
			returnString = "很高興我們為共同利益走到一起。";
			break;
		case 26:
			returnString = "這裡有家新的肉舖，生意不錯。沒有監控，只有一個充滿激情的保全死盯著前門不被闖入。";
			break;
		case 27:
			returnString = "我沒聽錯吧，一家肉舖？";
			break;
		case 28:
			returnString = "我知道，開鎖仔。目前只有這家可以偷。";
			break;
		case 29:
			returnString = "好吧，我今晚就去那裡。";
			break;
		case 30:
			returnString = "幹得漂亮！當心點，他們在找你。";
			break;
		case 31:
			returnString = "你知道我要掙到100萬美元，我就可以開始我的好人生活了。";
			break;
		case 32:
			returnString = "你可以離你的夢想更近一步。本地電影院經常有首映禮。他們希望兩天內賣掉，現在電影膠片就在影院。有個賣家願意出個好價錢買它。";
			break;
		case 33:
			returnString = "聽起來不錯。";
			break;
		case 34:
			returnString = "是啊，同時你也能在那裡找到一個保險箱。你懂我意思。";
			break;
		case 35:
			returnString = "這是給你的禮物。這新工具能幫你打開保險箱。";
			break;
		case 36:
			returnString = "我懂你意思了，不要電影。";
			break;
		case 37:
			returnString = "你再次證明了你的專業水準。介不介意接小任務？";
			break;
		case 38:
			returnString = "我不介意任務大小，只介意錢多少。";
			break;
		case 39:
			returnString = "這附近有個乳品店，店裡售賣又貴又臭的乳酪。店老闆晚上會自己算帳，你要溜進店裡並分散他注意力。";
			break;
		case 40:
			returnString = "記住你也能偷乳酪出來。越臭的越貴。";
			break;
		case 41:
			returnString = "我瞭解了，我會留心的。謝謝你的資訊。";
			break;
		case 42:
			returnString = "祝你好運。別變成捕鼠器上的老鼠。";
			break;
		case 43:
			returnString = "你最後完美的任務就在聚光燈下。「城中賊！」";
			break;
		case 44:
			returnString = "從無辜到證實有罪。";
			break;
		case 45:
			returnString = "當然了，我有新任務給你。";
			break;
		case 46:
			returnString = "一位住在市中心，有著不少珍貴藏書的藝術愛好者。他的兩層loft裝有大量監控。你需要一把烙鐵關閉監控。我確信他所有值錢的東西都在他的保險箱裡。";
			break;
		case 47:
			returnString = "一位藝術愛好者？那我們要幹得藝術一些！";
			break;
		case 48:
			returnString = "你搞定了，夥計。要休息一下嗎？";
			break;
		case 49:
			returnString = "休息？這才剛開始。好戲要繼續的。";
			break;
		case 50:
			returnString = "昨天我在運輸中心收到了我的包裹，我注意到那裡的工作人員舉止怪怪的。他們一定是收到一批值錢的貨物了。雖然我不知道裡面是什麼，但最好趕在被貨物主人接收前下手。";
			break;
		case 51:
			returnString = "這地方有多安全？";
			break;
		case 52:
			returnString = "以你的水平也很有挑戰。兩個守衛晚上值班，有監控記錄，儲物櫃開啟了警報。";
			break;
		case 53:
			returnString = "沒什麼可以難倒我。我明天會在這裡。";
			break;
		case 54:
			returnString = "很好。有幾件有用的東西要給你。";
			break;
		case 55:
			returnString = "真不錯。老郵票和徽章。這都是搶手貨。";
			break;
		case 56:
			returnString = "你的直覺很靈，下一步呢？";
			break;
		case 57:
			returnString = "百貨公司如何？捲髮丹尼那家。我有些老帳要和他算算。";
			break;
		case 58:
			returnString = "總是在格林威治餐館看他吃飯。這證明他的生意和收入都很不錯。商店前門有警報，內部有監控。就這些，沒有保全人員，丹尼真是個蠢貨。";
			break;
		case 59:
			returnString = "太簡單了。";
			break;
		case 60:
			returnString = "是啊，所以才速戰速決。我覺得這裡還有其他人想來偷。";
			break;
		case 61:
			returnString = "開鎖仔，很高興你安然無恙。我以為再也見不到你了。";
			break;
		case 62:
			returnString = "是啊，我沒事。你之前說的沒錯。有其他人盯上了捲髮丹尼的店。我一進大樓就聽到了大廳內有動靜。";
			break;
		case 63:
			returnString = "所以你在裡面時警察抓到了那群人。喔～";
			break;
		case 64:
			returnString = "是啊，現在我們要多加小心。";
			break;
		case 65:
			returnString = "我以為你回不來了呢。等等。";
			break;
		// Id 66 holds only an ellipsis made of three ASCII periods, a silent beat in the
		// conversation. Its length is 3, while the English class uses a single ellipsis character
		// at the same id.
		case 66:
			returnString = "...";
			break;
		case 67:
			returnString = "你知道城裡最棒的比薩在哪裡嗎？";
			break;
		case 68:
			returnString = "這城裡就一家比薩店。";
			break;
		case 69:
			returnString = "是啊。惡煞保利既精明於生意逼走了所有競爭者，又能做出美味的義大利香腸比薩。";
			break;
		case 70:
			returnString = "這地方的保全堪比銀行。拿到保利的筆電。他晚上在這裡工作。硬碟裡應該有足夠值錢的信息。有人會出大價錢買這些信息的。";
			break;
		case 71:
			returnString = "我喜歡大價錢。";
			break;
		case 72:
			returnString = "祝你好運。順便給我帶些比薩回來。";
			break;
		case 73:
			returnString = "我有一項之前猶豫要不要給你的任務。";
			break;
		case 74:
			returnString = "我不夠優秀嗎？";
			break;
		case 75:
			returnString = "不是你的問題，你是賊中的高手。精妙的設計讓那裡看起來像是一座難以攻克的堡壘。酒吧連著他的家。老闆是一個把所有繼續都放在保險箱裡，神經兮兮的老頭子。";
			break;
		case 76:
			returnString = "幹嘛那樣？我有夢想，他就沒有嗎？";
			break;
		case 77:
			returnString = "直管去拿好了。電鋸就幫你分分鐘打開保險箱。";
			break;
		case 78:
			returnString = "很感謝你，你真的很專業。";
			break;
		case 79:
			returnString = "今天我發現了一處令人毛骨悚然的地方.我一輩子作夢都沒想到會去那種地方偷竊。";
			break;
		case 80:
			returnString = "很好，你抓住了我的好奇心。";
			break;
		case 81:
			returnString = "城郊處有一個汽車旅店。那裡你能看到一群毒蟲和高品質的海洛因。別讓毒蟲們抓到你，帶著那些白粉軟黃金回來。";
			break;
		case 82:
			returnString = "我會完成任務的。這樣的工作簡直就是淨利潤生意。";
			break;
		case 83:
			returnString = "保重了，我去找買家了。";
			break;
		case 84:
			returnString = "昨天我很幸運去了太陽星酒館，環境優美，服務到家，威士忌也很不錯";
			break;
		case 85:
			returnString = "繼續。";
			break;
		case 86:
			returnString = "有個下賤大嘴巴的女服務生告訴我，你不但能享受這裡的熱舞和美酒，還能享受嚴肅的撲克牌博彩。當然，這是違法的。";
			break;
		case 87:
			returnString = "我想這地方戒備等級很嚴格吧？";
			break;
		case 88:
			returnString = "的確如此。監控、警報、黑衣保全人員。一場大戲就要上演了，保全越嚴格，儲物櫃的錢就越多。";
			break;
		case 89:
			returnString = "我太興奮了。終於到我夢寐的任務了。";
			break;
		case 90:
			returnString = "你好。";
			break;
		case 91:
			returnString = "你好啊，開鎖仔。";
			break;
		case 92:
			returnString = "有什麼我能參與的嗎？這些小任務我都厭煩了。總有一天我要幹票大的去蹲監獄。我想被載入史冊。";
			break;
		case 93:
			returnString = "是時候創造歷史了。你有聽過南部城鎮一處叫做「拉風中心」的地方嗎？";
			break;
		case 94:
			returnString = "我有聽過。";
			break;
		case 95:
			returnString = "他們在塗裝一台值錢的機車。周圍都有守衛和機車迷，不過他們頭腦簡單，行動遲緩。充分利用想像力去偷竊一台機車。我的朋友們會給你一個好價錢。";
			break;
		case 96:
			returnString = "聽起來不錯。一起幹吧。";
			break;
		// Ids 97 and 98 close the sequence. Id 98 is the highest id with text, so extending the
		// story means adding case 99 onward before default.
		case 97:
			returnString = "條子還是抓住他了.媽的。";
			break;
		case 98:
			returnString = "是時候離開這裡了。";
			break;
		// Any unmatched id sets the literal "none" rather than null or an empty string. Every
		// branch assigns a literal, so returnString is never left null by this method, and callers
		// can compare against "none" to detect an unknown id.
		default:
			returnString = "none";
			break;
		}
	}
}
