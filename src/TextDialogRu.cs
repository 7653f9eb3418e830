/*
 * Resolves a dialogue id to a fixed Russian line and stores it in returnString, a field this class
 * inherits from TextBase, instead of returning it. The id scheme and control flow match
 * TextDialogGer: ids 1 to 98 each pick one literal, and every other value stores "none". A caller
 * therefore calls GetText and then reads returnString, and must read it again after any later
 * call, because each call replaces the value. Nothing else is read or written, so calls can arrive
 * in any order.
 */
using UnityEngine;

public class TextDialogRu : TextBase, InterfaceTranslate
{		
	/// <summary>
	/// The method has no return value, and its only observable effect is the single assignment to
	/// returnString made by whichever case matches. For example, GetText(2) leaves the contact's
	/// greeting in the field, and GetText(-1) leaves "none".
	/// </summary>
	public void GetText(int id)
	{
		// Case labels must be unique within this switch, because C# rejects duplicates at build
		// time. Keeping the same id for the same story beat as the German table means a new line
		// needs a matching case in both classes.
		switch(id)
		{
			// The literals contain Cyrillic text directly in the source. They only survive if the
			// file keeps an encoding that can hold those characters, such as UTF-8; saving it in a
			// single-byte Western encoding would corrupt every line.
			case 1:
				returnString = 	"Привет Пашкевич, как дела, старина?";
			break;

			case 2:
				returnString = 	"Здравствуй, мой друг. Чем обязан? Снова нужны струны для гитары?";
			break;

			case 3:
				returnString = 	"Нет. Я снова в деле. Завязал с мирной жизнью и мне нужна твоя помощь";
			break;

			// Several literals, including ids 4, 5, 19 and 34, end with a trailing space. The
			// switch hands them back exactly as written, with no trimming, so any length check or
			// string comparison on returnString sees that space.
			case 4:
				returnString = 	"Хм. Рад слышать! Значит тебя снова можно называть 'Отмычка' ? Сам я уже, как видишь давно отошел от дел. Тебе нужна наводка, я верно понял тебя? ";
			break;

			case 5:
				returnString = 	"Первое, что приходит в голову - это небольшая швейная фабрика. Никаких сигнализаций и камер, тебе лишь нужно тихо взломать дверь и не попасться на глаза сонному охраннику. ";
			break;

			case 6:
				returnString = 	"Отлично, а на что стоит обратить внимание?";
			break;

			// Id 7 contains two spaces in a row after the first sentence, and id 21 does the same.
			// Like the trailing spaces, they are part of the stored value.
			case 7:
				returnString = 	"Они шьют платья из качественного японского хлопка.  Возможно повезет и ты найдешь пиджак. Шьют они их редко и только под индивидуальный заказ, поэтому стоить он должен прилично";
			break;

			case 8:
				returnString = 	"Это прекрасно. Но все мои инструменты, они похоронены… ";
			break;

			case 9:
				returnString = 	"Хм. Дай подумать...Сейчас у меня есть только ломик, но я тебя понял и постараюсь в ближайшее время достать что-нибудь посущественнее для нашей общей работы";
			break;

			case 10:
				returnString = 	"Благодарю за помощь, мне пора на работу";
			break;



			// Ids 11 to 16 are short exchanges with the contact. Ids 17 to 21 are the thief
			// speaking alone about the neighbours' house, so only part of this group is two-person
			// dialogue.
			case 11:
				returnString = 	"Вечер добрый. Есть что-нибудь для меня?";
			break;

			case 12:
				returnString = 	"Приветствую. Пока нет, но ты, как я вижу, еще недостаточно хорошо обчистил предыдущий объект";
			break;

			case 13:
				returnString = 	"Да, ты прав, нужно наведаться туда еще раз";
			break;

			case 14:
				returnString = 	"Пицца! Ты не забыл! Спасибо! Сегодня, как раз неплохая игра: Астон Вилла - Манчестер Сити, финал кубка. В комбинации с солодовым пивом зайдет на ура. Присоединишься ?";
			break;

			case 15:
				returnString = 	"Нет, спасибо. Меня ждут великие дела, ведь так?";
			break;

			case 16:
				returnString = 	"Несомненно! Но пока у меня для тебя ничего нет";
			break;

			case 17:
				returnString = 	"Вчера соседи уехали всей семьей в отпуск и мне никто не помешает. У меня нет отмычек, но это не беда, ведь они так предусмотрительно хранят ключ в клумбе рядом с домом.";
			break;

			case 18:
				returnString = 	"Да, он, как всегда, на месте. Я в нетерпении";
			break;

			case 19:
				returnString = 	"Итак, теперь нужно обыскать дом на предмет ценных вещей и денег. ";
			break;

			case 20:
				returnString = 	"Собрано не мало, что же я могу в любой момент уехать на машине и сохранить украденное, либо продолжить поиски";
			break;

			case 21:
				returnString = 	"Да! Я снова в деле, я уже ощущаю тяжесть будущих денег у меня в руках.  что же делать дальше…хм. Стоит наведаться в ломбард к моему единственному здесь другу Пашкевичу. Он точно даст наводку на хорошее место, а также инструмент для взлома.";
			break;



			// Ids 22 to 36 hold two briefings in a row, the butcher's shop and the cinema. Id 35
			// is where the contact hands over the safe tool, and ids 9, 54 and 77 are the other
			// lines where equipment is handed over.
			case 22:
				returnString = 	"Ну здравствуй! Я читаю газеты, ты славно поработал.";
			break;

			case 23:
				returnString = 	"Это только начало, ведь так?";
			break;

			case 24:
				returnString = 	"Пока ты работал, я тоже времени зря не терял и подыскал для тебя еще одно местечко";
			break;

			case 25:
				returnString = 	"Рад слышать, что мы оба заинтересованы";
			break;

			case 26:
				returnString = 	"В центре недавно открылась мясная лавка и как мне удалось узнать, продажи у них идут славно. Камер нет, лишь дотошный охранник постоянно проверяющий главную дверь на предмет взлома.";
			break;

			case 27:
				returnString = 	"Мясная лавка? Звучит не очень";
			break;

			case 28:
				returnString = 	"Я знаю, отмычка. Но это пока все, что я успел найти";
			break;

			case 29:
				returnString = 	"Хорошо, я заеду к ним этой ночью";
			break;

			case 30:
				returnString = 	"Великолепная работа, мой друг. Тебя уже ищут. Будь осторожнее";
			break;

			case 31:
				returnString = 	"Ты же знаешь, я хочу украсть миллион, чтобы потом прожить честную жизнь";
			break;

			case 32:
				returnString = 	"Большой куш я тебе обещать не могу, но местный кинотеатр регулярно показывает премьеры. Через два дня будет аншлаг, пленка уже там, и у меня есть человек, который хорошо за нее заплатит.";
			break;

			case 33:
				returnString = 	"Звучит неплохо";
			break;

			case 34:
				returnString = 	"Еще бы. А помимо прочего в кабинете есть небольшой сейф, а где сейф там и деньги. ";
			break;

			case 35:
				returnString = 	"Чтобы его вскрыть тебе понадобится новый инструмент. Держи, это подарок";
			break;

			case 36:
				returnString = 	"Я тебя понял, кина не будет!";
			break;



			// Ids 37 to 42 brief the dairy job. The blank lines between groups are only visual and
			// have no effect on which case matches.
			case 37:
				returnString = 	"Ты провернул отличное дельце, как насчет чего-то более камерного?";
			break;

			case 38:
				returnString = 	"Главное, чтобы там были деньги";
			break;

			case 39:
				returnString = 	"Здесь рядом есть молочный магазин. В нем продают дорогой и как следствие ужасно вонючий сыр, а хозяин лично пересчитывает доходы по ночам, поэтому тебе нужно не просто проникнуть внутрь, но и как-то его отвлечь. ";
			break;

			case 40:
				returnString = 	"Советую обратить внимание не только на кассу, но и на продукцию, чем хуже запах - тем дороже товар.";
			break;

			case 41:
				returnString = 	"Понятно, нужно действовать осторожно. Спасибо за информацию";
			break;

			case 42:
				returnString = 	"Удачи, смотри не попадись в мышеловку";
			break;



			// Ids 43 to 47 brief the collector's loft. As everywhere in the switch, each literal
			// is assigned whole, with no formatting or values inserted at run time.
			case 43:
				returnString = 	"Вся округа только и говорит о тебе! В городе завелся вор!";
			break;

			case 44:
				returnString = 	"Вор не тот, кто крадет, а тот, кого поймали. ";
			break;

			case 45:
				returnString = 	"Истина друг мой. Я как раз присмотрел для тебя интересное место. ";
			break;

			case 46:
				returnString = 	"Живет у нас в центре любитель искусства и в особенности редких книг. За его двухэтажным лофтом следят множество камер, для их отключения тебе понадобится паяльник и я просто уверен, что самое ценное он хранит в сейфе. ";
			break;

			case 47:
				returnString = 	"Спасибо, искусство говоришь? Тогда сделаем это красиво";
			break;



			// Ids 48 to 55 cover the guarded depot job. Id 55 is the contact's reaction after that
			// job, not part of the briefing.
			case 48:
				returnString = 	"Ты отлично справился друг мой, может возьмем паузу?";
			break;

			case 49:
				returnString = 	"Ха-ха, а я думал мы пока разминаемся. Где же серьезные дела?";
			break;

			case 50:
				returnString = 	"Вчера я получал товар и заметил странное поведение персонала в транспортной кампании. Определенно к ним прибыл ценный груз, я не знаю какой, но тебе стоит поторопиться, пока его не забрали. ";
			break;

			case 51:
				returnString = 	"А что насчет охраны?";
			break;

			case 52:
				returnString = 	"Ночью дежурят два охранника, есть камера, сейф стоит на сигнализации. Проскочить будет непросто даже такому ловкачу как ты.";
			break;

			case 53:
				returnString = 	"Вызов принят, жди меня завтра с товаром";
			break;

			case 54:
				returnString = 	"Постой, чуть не забыл. У меня есть кое-что по-настоящему ценное для тебя";
			break;

			case 55:
				returnString = 	"Это был отличный улов, внутри оказались старинные марки и значки. На такой товар всегда найдутся покупатели";
			break;



			// From id 56 on the cases run without blank separators up to id 98. That single block
			// covers the clothing shop, the pizzeria, the bar, the motel, the card club and the
			// bike workshop.
			case 56:
				returnString = 	"Твой нюх тебя не подвел. Хорошо, что у нас дальше по плану?";
			break;

			case 57:
				returnString = 	"Хочу предложить наведаться тебе в магазин одежды. Его открыл Кучерявый Дэнни, а у меня с ним старый счеты.";
			break;

			case 58:
				returnString = 	"Судя по тому, что он постоянно ест мраморные стейки в Гринвиче, его дела идут неплохо и выручка должна быть солидная. Главная дверь на сигнализации и внутри есть камеры. Вот и все, никакой охраны. Дэнни бесконечно глуп";
			break;

			case 59:
				returnString = 	"Звучит слишком легко";
			break;

			case 60:
				returnString = 	"Да, поэтому нужно торопиться. Я думаю, не мы одни приметили это место";
			break;

			case 61:
				returnString = 	"Отмычка! Я думал уже не встречу тебя. Что там произошло?";
			break;

			case 62:
				returnString = 	"Ты был прав, не мы одни решили обчистить твоего Кучерявого приятеля. Я спокойно проник внутрь, как услышал звуки из главного зала. Пришлось проявить всю свою находчивость.";
			break;

			case 63:
				returnString = 	"То есть забрали их, в то время как ты был внутри? Феноменально";
			break;

			case 64:
				returnString = 	"Да, теперь действовать нужно вдвойне осторожно";
			break;

			case 65:
				returnString = 	"Я уже не знал, ждать тебя или нет… Минутку, дай подумать.";
			break;

			// Id 66 stores one ellipsis character, where TextDialogGer stores three separate dots.
			// The two values differ in length, but both are real lines and not the "none"
			// fallback.
			case 66:
				returnString = 	"…";
			break;

			case 67:
				returnString = 	"Знаешь где у нас в городе самая лучшая пицца?";
			break;

			case 68:
				returnString = 	"Разве у нас в городе не одна пиццерия?";
			break;

			case 69:
				returnString = 	"Вот именно. Поли Медный Лоб, следит не только за тем, чтобы его пепперони была съедобной, но и за тем, чтобы ни один конкурент не сунулся в наш город";
			break;

			case 70:
				returnString = 	"Место хорошо охраняется, а главная твоя цель - это ноутбук Поли, который вечерами работает внутри. На жестком диске полно ценной информации и есть люди готовые заплатить за нее кругленькую сумму";
			break;

			case 71:
				returnString = 	"Люблю все кругленькое";
			break;

			case 72:
				returnString = 	"Доброй ночи и кстати, может захватишь мне пиццу?";
			break;

			case 73:
				returnString = 	"Давно хотел порекомендовать тебе одно место, но все не решался.";
			break;

			case 74:
				returnString = 	"Я настолько плох?";
			break;

			case 75:
				returnString = 	"Ты отличный вор, дело не в этом. Место это, учитывая планировку кажется неприступной крепостью. Бар объединен с жилым помещением, где и проживает хозяин - беспокойный старик, хранящий все свои деньги в сейфе.";
			break;

			case 76:
				returnString = 	"Зачем они ему? Я полагаю у него нет мечты, а у меня есть.";
			break;

			case 77:
				returnString = 	"Тогда иди навстречу мечте, а я помогу тебе. Держи новый инструмент. Это болгарка вскроет любой сейф за несколько секунд.";
			break;

			case 78:
				returnString = 	"Спасибо. Отдаю тебе должное, ты знаешь свое дело";
			break;

			// Id 79 ends with a space before the closing quote, one more instance of the trailing
			// spaces that are kept in the returned text.
			case 79:
				returnString = 	"Сегодня я узнал про одно жуткое место… никогда бы не подумал, что стану обсуждать его в подобном качестве ";
			break;

			case 80:
				returnString = 	"Интригуешь, старина";
			break;

			case 81:
				returnString = 	"Есть заброшенный мотель, на краю города, там собираются все торчки. У них много героина, причем хорошего. Если не попасться на их бешеные глаза, то можно унести белого порошка на приличную сумму";
			break;

			case 82:
				returnString = 	"Хм. Я возьмусь и за такое. И грязные дела дают чистую прибыль";
			break;

			case 83:
				returnString = 	"Ступай осторожно, а где отмыть товар я найду";
			break;

			case 84:
				returnString = 	"Довелось мне вчера отдохнуть в Солярисе. Ты знаешь, приличное место, вежливый персонал, хороший виски.";
			break;

			case 85:
				returnString = 	"Продолжай";
			break;

			case 86:
				returnString = 	"Мне попалась болтливая официантка и за скромную двадцатку удалось узнать, что здесь не только танцуют и выпивают, но и еще проводят серьезные покерные игры. Конечно же нелегально.";
			break;

			case 87:
				returnString = 	"Подозреваю, что и охраняется данное заведение очень серьезно?";
			break;

			case 88:
				returnString = 	"Камеры, сигнализация и внимательные люди в черном. Скоро будет большая игра, поэтому охрана усилена, но и сейф полон денежек.";
			break;

			case 89:
				returnString = 	"Я в восторге. Давно ждал подобное дело";
			break;

			case 90:
				returnString = 	"Приветствую";
			break;

			case 91:
				returnString = 	"Доброго здравия, Отмычка.";
			break;

			case 92:
				returnString = 	"Есть что-нибудь для меня? Я уже устал заниматься мелкими делами, так когда-нибудь и в тюрьму попадешь. Хочу настоящее дело, чтобы попасть в историю.";
			break;

			case 93:
				returnString = 	"Тогда ты вовремя. Знаешь тюнинг центр на юге?";
			break;

			case 94:
				returnString = 	"Да, слышал про него";
			break;

			case 95:
				returnString = 	"Так вот в него привезли дорогущий байк на покраску. Все окрестности охраняются и кишат байкерами, вот только они туповаты и медлительны. Используй свой мозг и угони его. Мои друзья уже приготовили за него денежки!";
			break;

			case 96:
				returnString = 	"Звучит интригующе, я берусь";
			break;

			case 97:
				returnString = 	"Копы все-таки добрались до него… проклятие! ";
			break;

			// Id 98 is the last id with a line. Anything added later must take 99 or above so that
			// its case label stays unique.
			case 98:
				returnString = 	"Нужно завершать дела и делать ноги как можно скорее";
			break;
			
			// Any id without a case, including zero, negatives and values above 98, stores the
			// literal "none" here instead of null or an empty string. As a result, returnString
			// never keeps the line from the previous call after an unknown id.
			default:
				returnString = 	"none";
			break;
		}
	}
}
