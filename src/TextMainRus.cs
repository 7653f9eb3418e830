/*
 * Russian main texts. Every id from 1 through 277 has its own case, and any other
 * value, including 0 and negatives, falls to the default branch. Related ids are cross-linked only
 * by their position in the table: a venue name, its mission briefing and the items and hints for
 * that venue sit in separate numbered runs that pair up by fixed offsets noted below.
 */
using UnityEngine;


public class TextMainRus :TextBase, InterfaceTranslate
{


    public void GetText(int id)
    {
        switch(id)
        {

            // Ids 1 through 13 name the mission venues in order. Their briefings appear later at
            // the same id plus 121, so venue 1 pairs with briefing 122, venue 4 (the cinema) with
            // 125 and venue 13 (the tuning centre) with 134. Renumbering either run breaks that
            // pairing.
            case 1:
                returnString = "Соседский дом";

                break;
            case 2:
                returnString = "Швейная фабрика";

                break;
            case 3:
                returnString = "Мясная лавка";

                break;
            case 4:
                returnString = "Кинотеатр";

                break;
            case 5:
                returnString = "Молочный магазин";

                break;
            case 6:
                returnString = "Лофт";

                break;
            case 7:
                returnString = "Транспортная компания";

                break;
            case 8:
                returnString = "Магазин одежды";

                break;
            case 9:
                returnString = "Пиццерия";

                break;
            case 10:
                returnString = "Паб";

                break;
            case 11:
                returnString = "Наркопритон";

                break;
            case 12:
                returnString = "Ночной клуб";

                break;
            case 13:
                returnString = "Тюнинг центр";

                break;
            // Id 14 interrupts the run of venue names with a hint that an axe is needed to break
            // the boards. It belongs with the boarded-window description at 94 and the axe item at
            // 154. The venue names resume at 15, so the venue ids are not one contiguous block.
            case 14:
                returnString = "Нужно найти топор чтобы разбить доски";

                break;
            case 15:
                returnString = "Автосалон";

                break;
            // Ids 16 through 21 are short refusal lines for blocked actions: a key is needed, a
            // window is shut, a place is locked, out of reach, a gate must be opened, or no keys
            // are held. They are generic, so one id serves every venue.
            case 16:
                returnString = "Нужен ключ";

                break;
            case 17:
                returnString = "Окно закрыто";

                break;
            case 18:
                returnString = "Закрыто";

                break;
            case 19:
                returnString = "Мне не дойти туда";

                break;
            case 20:
                returnString = "Мне нужно открыть ворота";

                break;
            case 21:
                returnString = "У меня нет ключей";

                break;
            // Id 22 is a failure message saying police have sealed the exit and the mission has
            // failed. Id 23 is a prompt to go home and keep working.
            case 22:
                returnString = "Полиция перекрыла выезд, миссия провалена";

                break;
            case 23:
                returnString = "Мне нужно вернуться домой и продолжить работать";

                break;
            // Ids 24 through 26 name venues that have no mission briefing in the 122–134 run.
            // Their descriptions sit elsewhere: 146 for id 24, 249 for id 25 and 248 for id 26.
            // These ids therefore do not follow the +121 rule.
            case 24:
                returnString = "Ломбард";

                break;
            case 25:
                returnString = "Дизайн квартир";

                break;
            case 26:
                returnString = "Агентство по недвижимости ";

                break;
            // Ids 27 through 29 are interface prompts: a return-to-work button, the caption before
            // a newly received tool's name, and a hint to click an object for information. That
            // click hint is what the object descriptions at 75–112 answer.
            case 27:
                returnString = "ВЕРНУТЬСЯ К ДЕЛАМ";

                break;
            case 28:
                returnString = "Получен новый инструмент:";

                break;
            case 29:
                returnString = "нажмите на объект, чтобы получить информацию";

                break;
            // Ids 30 through 35 are lowercase tool names that follow the caption at 28. The
            // capability phrases are at 62 to 64 and the missing-tool label at 66.
            case 30:
                returnString = "ломик";

                break;
            case 31:
                returnString = "отмычка";

                break;
            case 32:
                returnString = "дрель";

                break;
            case 33:
                returnString = "болгарка";

                break;
            case 34:
                returnString = "паяльник";

                break;
            case 35:
                returnString = "планшет";

                break;

            // Id 36 is the loading caption.
            case 36:
                returnString = "загрузка";

                break;
            // Ids 37 and 39 name and describe the toilet-paper collection, and id 38 is a travel
            // verb between them. Many item ids later in the table, such as 166, 185 and 223, carry
            // the same toilet-paper name, one per collectible placed in the world.
            case 37:
                returnString = "коллекция туалетной бумаги";

                break;
            case 38:
                returnString = "поехать";

                break;
            case 39:
                returnString = "Моя коллекция. Порой украсть рулон туалетной бумаги сложнее, чем вскрыть сейф";

                break;
            // Ids 40 through 61 cover mission flow and the results screen: a success message,
            // start, back, restart, continue, finish and settings buttons, resource and skill
            // captions, and buy and select buttons. The uppercase strings are button labels and
            // the mixed-case ones are captions.
            case 40:
                returnString = "Ограбление успешно завершено";

                break;
            case 41:
                returnString = "НАЧАТЬ МИССИЮ";

                break;
            case 42:
                returnString = "НАЗАД";

                break;
            case 43:
                returnString = "Денежные средства";

                break;
            case 44:
                returnString = "Криминальная слава";

                break;
            case 45:
                returnString = "Сигнализация";

                break;
            case 46:
                returnString = "Камера";

                break;
            // Ids 47, 53, 92 and 108 map to an empty string.
            case 47:
                returnString = "";

                break;
            case 48:
                returnString = "Взлом замков";

                break;
            case 49:
                returnString = "ПЕРЕЗАПУСТИТЬ";

                break;
            case 50:
                returnString = "ПРОДОЛЖИТЬ";
                break;
            case 51:
                returnString = "ЗАКОНЧИТЬ МИССИЮ";
                break;
            case 52:
                returnString = "НАСТРОЙКИ";
                break;
            case 53:
                returnString = "";
                break;
            // Id 54 is the arrest result caption and id 55 a refusal to walk too far away. Id 55
            // works like the refusals at 16–21 but sits apart from them in numbering.
            case 54:
                returnString = "Потрачено";
                break;
            case 55:
                returnString = "Нет смысла уходить так далеко";
                break;
            // Ids 56, 61, 121 and 267 are confirmation questions for abandoning, finishing or
            // restarting a mission and for starting a new game. Only 56 adds a warning that
            // progress is lost.
            case 56:
                returnString = "вы уверены, что хотите прервать миссию? Весь прогресс будет потерян";
                break;
            case 57:
                returnString = "Получена новая миссия: ";
                break;
            case 58:
                returnString = "КУПИТЬ";
                break;
            case 59:
                returnString = "ВЫБРАТЬ";
                break;
            case 60:
                returnString = "Итоги";
                break;
            case 61:
                returnString = "вы уверены, что хотите закончить миссию?";
                break;
            // Ids 62 through 64 are capability phrases, shown as verbs without a subject, and id
            // 66 says a tool is absent. These are the only tool-related strings outside the 30–35
            // run.
            case 62:
                returnString = "взламывает замки";
                break;
            case 63:
                returnString = "вскрывает сейфы";
                break;
            case 64:
                returnString = "нейтрализует сигнализации и камеры";
                break;
            // Ids 65 and 73 hold identical text, as do ids 46 and 104.
            case 65:
                returnString = "Деньги";
                break;
            case 66:
                returnString = "инструмент отсутствует";
                break;
            // Ids 67 through 74 are statistics and results labels: flawless missions, items
            // stolen, times caught, a data heading, exit, stolen, money and found.
            case 67:
                returnString = "Безупречные миссии";
                break;
            case 68:
                returnString = "Количество украденных вещей";
                break;
            case 69:
                returnString = "Количество задержаний";
                break;
            case 70:
                returnString = "Данные";
                break;
            case 71:
                returnString = "ВЫХОД";
                break;
            case 72:
                returnString = "Украдено";
                break;
            case 73:
                returnString = "Деньги";
                break;
            case 74:
                returnString = "Найден";
                break;

            // Ids 75 through 112 are mostly click-to-inspect descriptions for interactive objects:
            // switchboard, planning desk, doors, windows, the getaway car, alarms, safes, hiding
            // spots, lamps, camera panels and level-specific props. Several ids give the same kind
            // of object different wording, for example 80 and 87 for the car, so each placed
            // object refers to its own id.
            case 75:
                returnString = "электрический щиток";
                break;
            case 76:
                returnString = "рабочий стол для планирования ограблений";
                break;
            case 77:
                returnString = "Вы нашли:";
                break;
            case 78:
                returnString = "дверь";
                break;
            case 79:
                returnString = "окно";
                break;
            case 80:
                returnString = "моя машина, я могу сделать ноги в любое время";
                break;
            case 81:
                returnString = "сигнализация защищает близлежащий объект";
                break;
            case 82:
                returnString = "сейф";
                break;
            case 83:
                returnString = "пачка денег";
                break;
            case 84:
                returnString = "я могу спрятаться здесь";
                break;
            case 85:
                returnString = "лампа";
                break;
            case 86:
                returnString = "панель управления камерой";
                break;
            case 87:
                returnString = "ваша машина";
                break;
            case 88:
                returnString = "холодильник с мороженым";
                break;
            case 89:
                returnString = "здесь может быть что-то интересное";
                break;
            case 90:
                returnString = "продолжить";
                break;
            case 91:
                returnString = "выйти";
                break;
            case 92:
                returnString = "";
                break;
            case 93:
                returnString = "Кнопка";
                break;
            case 94:
                returnString = "Окно забитое досками";
                break;
            case 95:
                returnString = "Разрушенная стена, в крайнем случае я могу отсюда спрыгнуть  ";
                break;
            case 96:
                returnString = "Рубильник управляющий воротами";
                break;
            case 97:
                returnString = "Красавец байк, моя главная цель";
                break;
            case 98:
                returnString = "Пульт управления мини краном";
                break;
            case 99:
                returnString = "Ключи от байка";
                break;
            case 100:
                returnString = "Картина, возможно именно за ней и спрятан сейф";
                break;
            case 101:
                returnString = "Графин с водой";
                break;
            case 102:
                returnString = "Роутер";
                break;
            case 103:
                returnString = "Магнитофон";
                break;
            case 104:
                returnString = "Камера";
                break;
            case 105:
                returnString = "Выключенная сигнализация";
                break;
            // Id 106 describes a watched door and says someone from the neighbourhood is needed to
            // distract the guard. That ties it to the bystander label at 137 and the dialogue at
            // 140–143.
            case 106:
                returnString = "Дверь под наблюдением. Мне нужно найти человека в моем районе, способного отвлечет охранника";
                break;
            case 107:
                returnString = "ВАШ СТИЛЬ";
                break;
            case 108:
                returnString = "";
                break;
            // Ids 109 through 112 are further object descriptions: two light switches for
            // different rooms, then a phone and a doorbell that both summon the concierge.
            case 109:
                returnString = "Рубильник управляющий светом в гараже";
                break;
            case 110:
                returnString = "Рубильник управляющий светом в бильярдной";
                break;
            case 111:
                returnString = "Телефон, с которого можно вызвать консьержа";
                break;
            case 112:
                returnString = "Звонок, с которого можно вызвать консьержа";
                break;
            // Ids 113 through 120 are detection alerts: caught on camera, alarm triggered, open
            // till, stolen item, forced door, being seen, cracked safe and signs of entry. Id 135,
            // being spotted by an enemy, belongs to the same family but sits after the briefings.
            case 113:
                returnString = "Вас обнаружила камера";
                break;
            case 114:
                returnString = "Сработала сигнализация";
                break;
            case 115:
                returnString = "Обнаружена открытая касса";
                break;
            case 116:
                returnString = "Обнаружен украденная вещь";
                break;
            case 117:
                returnString = "Обнаружена взломанная дверь";
                break;
            case 118:
                returnString = "Вы были замечены";
                break;
            case 119:
                returnString = "Обнаружен взломанный сейф";
                break;
            case 120:
                returnString = "Обнаружены следы проникновения";
                break;
            case 121:
                returnString = "вы уверены, что хотите перезапустить миссию?";
                break;
            // Ids 122 through 134 are the mission briefings for venues 1 through 13, in the same
            // order.
            case 122:
                returnString = "Кукольный домик соседей был выбран моей первой целью. У меня нет отмычек, но я видел, что они хранят запасной ключ в клумбе рядом с домом. ";
                break;
            case 123:
                returnString = "Неприметная швейная фабрика под охраной сонного полицейского станет моим первым делом. Никаких камер и сигнализаций. Выходит небольшое ограбление со взломом. Из ценного стоит обратить внимание на ткань и пиджак.";
                break;
            case 124:
                returnString = "Небольшой магазинчик кормит отборной говядиной весь район, так почему бы ему и в определенном смысле не накормить и меня? Помимо кассы там определенно должен быть ценный инвентарь.";
                break;
            case 125:
                returnString = "Кинотеатр - излюбленное место горожан - готовится к премьере. Моя главная цель это бобина с фильмом, за нее уже готовы заплатить. Стоит быть осторожным, в связи с премьерой они усилили охрану, а комната с фильмом закрыта на электронный замок - значит сначала мне нужно найти ключ-карту.";
                break;
            case 126:
                returnString = "Вонючее местечко, хоть противогаз с собой бери. Помимо ароматов французских сыров портить воздух будет хозяин лавки, который вместо сна предпочитает пересчитывать свои доходы. Нужно каким-то образом отвлечь его и успеть забрать все самое ценное";
                break;
            case 127:
                returnString = "Шикарный лофт в самом центре города окруженный камерами и таящий в своих недрах нечто ценное. В первую очередь стоит обратить внимание на предметы искусства, а так же, как сказал Пашкевич в доме есть секретная комната с сейфом. Мне непременно нужно туда попасть.";
                break;
            case 128:
                returnString = "Транспортная кампания - небольшой, но хорошо охраняемый объект, получила на хранение ценный пакет. Мне нужно торопиться пока хозяин его не забрал. Помимо него стоит взломать сейф, предварительно отключив сигнализацию.";
                break;
            case 129:
                returnString = "У Кучерявого Дэнни неплохо идут дела и в магазине помимо кассы должно быть что-то ценное из одежды. Никакой охраны, нужно лишь грамотно разобраться со всеми техническими средствами безопасности.";
                break;
            case 130:
                returnString = "Единственное место в нашем городе где подают пиццу. Монополист Поли задавил всех конкурентов и почивает на лаврах. Моя главная цель это его ноутбук, за него обещают кругленькую сумму.";
                break;
            case 131:
                returnString = "Духовная отдушина жителей нашего городка. Здесь могут предложить, как самый обыкновенный лагер, так и неплохой односолодовый виски. Старик, владеющий уже много десятилетий этим баром по старинке хранит все накопления дома в сейфе. Вот только добраться до его хранилища будет не просто, учитывая паршивую планировку и верного охранника.";
                break;
            case 132:
                returnString = "Заброшенный мотель кишит торчками и героином. Здесь не стоит опасаться полиции, главное не наступить на шприцы и не попасться на глаза этим психам.";
                break;
            case 133:
                returnString = "Неоновые лампы, мягкие диваны и пластичные девушки уже много лет заманивают всю мужскую часть нашего городка. Как оказалось, это место имеет второе дно и здесь проводят подпольные игр в покер. Стоит быть осторожным, одна ошибка и меня ждет не тюрьма, а путешествие на тот свет.";
                break;
            case 134:
                returnString = "Логово байкеров - их тюнинг центр и место отдыха. В одном из гаражей меня дожидается дорогущий байк. Стоит быть осмотрительным, они не любят чужаков на своей территории.";
                break;
            case 135:
                returnString = "Вас заметил враг";
                break;
            // Id 136 confirms that laxative was added. The laxative item at 229 and the briefing
            // at 126, which calls for distracting the shop owner, describe the same mechanic under
            // other ids.
            case 136:
                returnString = "Добавлено слабительное";
                break;
            // Ids 137 through 139 are the bystander's name label, a drive-home action and a
            // click-to-continue prompt.
            case 137:
                returnString = "Бездомный";
                break;
            case 138:
                returnString = "уехать домой";
                break;
            case 139:
                returnString = "кликните, чтобы продолжить";
                break;
            // Ids 140 through 143 are one exchange in strict alternation: the offer at 140, the
            // wary answer at 141, the plan to distract the pub's guard at 142 and the demand for
            // payment first at 143.
            case 140:
                returnString = "Эй, приятель, желаешь заработать хрустящую соточку?";
                break;
            case 141:
                returnString = "Возможно, но я боюсь твоих желаний";
                break;
            case 142:
                returnString = "Все просто, приходи сегодня ночью к пабу. Я взломаю дверь, а твоя задача отвлечь охранника";
                break;
            case 143:
                returnString = "Хорошо, только деньги вперед";
                break;
            // Ids 144 and 145 are first-person tutorial remarks about the planning desk and the
            // town map. Id 145 says missions are marked in green.
            case 144:
                returnString = "Мой рабочий стол отлично подойдет для планирования ограблений";
                break;
            case 145:
                returnString = "Вот и карта нашего городка. Миссии, пожалуй, я буду выделять зеленым цветом.";
                break;
            // Ids 146 through 149 describe venues that are visited but not robbed through the
            // briefing run: the pawnshop (24), the car dealership (15), and versions of the night
            // club (12) and pub (10) that drop the heist details of briefings 133 and 131.
            case 146:
                returnString = "Старый и уютный ломбард объедененный с домом. В былые времена здесь устраивались крупные покерные матчи, а сам Пашкевич принимал ставки на спорт.";
                break;
            case 147:
                returnString = "Крупнейший торговый центр по продаже машин. Здесь созданы все условия для удобной и безопасной покупки авто по выгодным ценам. ";
                break;
            case 148:
                returnString = "Неоновые лампы, мягкие диваны и пластичные девушки уже много лет заманивают всю мужскую часть городка. Отличное место, чтобы отдохнуть и правильно потратить деньги.";
                break;
            case 149:
                returnString = "Духовная отдушина жителей нашего городка. Здесь могут предложить, как самый обыкновенный лагер, так и неплохой односолодовый виски. ";
                break;
            // Ids 150 through 247 are names of individual pickups. The text repeats freely: toilet
            // paper, the $500 money stack, whisky of different ages, kettles, laptops and tyres
            // each appear under several ids, one per placed object. Merging ids because their
            // strings match would change which object shows which name.
            case 150:
                returnString = "Ключ";
                break;
            case 151:
                returnString = "Односолодовый виски 16лет выдержки";
                break;
            case 152:
                returnString = "Оливковое масло";
                break;
            case 153:
                returnString = "Односолодовый виски 18лет выдержки";
                break;
            case 154:
                returnString = "Топор";
                break;
            // Ids 155, 157, 159, 162 and 171 all read as the same $500 money stack.
            case 155:
                returnString = "пачка денег $500";
                break;
            case 156:
                returnString = "Односолодовый виски 12лет выдержки";
                break;
            case 157:
                returnString = "пачка денег $500";
                break;
            case 158:
                returnString = "Духи";
                break;
            case 159:
                returnString = "пачка денег $500";
                break;
            case 160:
                returnString = "Лейка";
                break;
            case 161:
                returnString = "Корзинка";
                break;
            case 162:
                returnString = "пачка денег $500";
                break;
            case 163:
                returnString = "Ноутбук";
                break;
            case 164:
                returnString = "Стереосистема";
                break;
            case 165:
                returnString = "Пылесос";
                break;
            case 166:
                returnString = "Туалетная бумага";
                break;
            case 167:
                returnString = "Туалетная бумага";
                break;
            case 168:
                returnString = "Туалетная бумага";
                break;
            case 169:
                returnString = "Платье";
                break;
            case 170:
                returnString = "Туалетная бумага";
                break;
            case 171:
                returnString = "пачка денег $500";
                break;
            // Id 172 names a case holding $10 000.
            case 172:
                returnString = "портфель с деньгами $10 000";
                break;
            case 173:
                returnString = "Зайка";
                break;
            case 174:
                returnString = "Коллекционная кукла";
                break;
            case 175:
                returnString = "Ксерокс";
                break;
            case 176:
                returnString = "Туалетная бумага";
                break;
            case 177:
                returnString = "Статуэтка";
                break;
            case 178:
                returnString = "Минимойка";
                break;
            case 179:
                returnString = "Тесак";
                break;
            case 180:
                returnString = "Туалетная бумага";
                break;
            case 181:
                returnString = "Чайник";
                break;
            case 182:
                returnString = "Туалетная бумага";
                break;
            case 183:
                returnString = "Весы";
                break;
            case 184:
                returnString = "Ноутбук Поли";
                break;
            case 185:
                returnString = "Туалетная бумага";
                break;
            case 186:
                returnString = "Туалетная бумага";
                break;
            case 187:
                returnString = "Оливковое масло";
                break;
            case 188:
                returnString = "Кастрюля";
                break;
            case 189:
                returnString = "Сковорода";
                break;
            case 190:
                returnString = "Туалетная бумага";
                break;
            case 191:
                returnString = "Огнетушитель";
                break;
            case 192:
                returnString = "Принтер";
                break;
            case 193:
                returnString = "Ноутбук";
                break;
            case 194:
                returnString = "Рюкзак";
                break;
            case 195:
                returnString = "Книга";
                break;
            case 196:
                returnString = "Кроссовки";
                break;
            case 197:
                returnString = "Ключ карта";
                break;
            case 198:
                returnString = "Чайник";
                break;
            case 199:
                returnString = "Посылка";
                break;
            case 200:
                returnString = "Фикус";
                break;
            case 201:
                returnString = "Тесак";
                break;
            case 202:
                returnString = "Сыр";
                break;
            case 203:
                returnString = "Весы";
                break;
            case 204:
                returnString = "Туалетная бумага";
                break;
            case 205:
                returnString = "Огнетушитель";
                break;
            // Id 206, the film reel, is the main target named in briefing 125, and id 197, the key
            // card, is the item that briefing says must be found first. Id 184 is the laptop named
            // as the goal in briefing 130.
            case 206:
                returnString = "Бобина с фильмом";
                break;
            case 207:
                returnString = "Сумочка";
                break;
            case 208:
                returnString = "Телефон";
                break;
            case 209:
                returnString = "Утюг";
                break;
            case 210:
                returnString = "Ткань";
                break;
            case 211:
                returnString = "Пиджак";
                break;
            case 212:
                returnString = "Туалетная бумага";
                break;
            case 213:
                returnString = "Пицца";
                break;
            case 214:
                returnString = "Ключ";
                break;
            case 215:
                returnString = "Илиада' редкое издание ";
                break;
            case 216:
                returnString = "Духи";
                break;
            case 217:
                returnString = "Духи";
                break;
            case 218:
                returnString = "Ноутбук";
                break;
            case 219:
                returnString = "Статуэтка";
                break;
            case 220:
                returnString = "Односолодовый виски 30лет выдержки";
                break;
            case 221:
                returnString = "Односолодовый виски 25лет выдержки";
                break;
            case 222:
                returnString = "Односолодовый виски 50лет выдержки";
                break;
            case 223:
                returnString = "Туалетная бумага";
                break;
            case 224:
                returnString = "Пакет с травкой";
                break;
            case 225:
                returnString = "Пакет с травкой";
                break;
            case 226:
                returnString = "Пакет с травкой";
                break;
            case 227:
                returnString = "Пакет с травкой";
                break;
            case 228:
                returnString = "Пакет с героином";
                break;
            case 229:
                returnString = "Слабительное";
                break;
            case 230:
                returnString = "Шина с диском";
                break;
            case 231:
                returnString = "Шина с диском";
                break;
            case 232:
                returnString = "Шина с диском";
                break;
            case 233:
                returnString = "Шина с диском";
                break;
            case 234:
                returnString = "Бурбон";
                break;
            case 235:
                returnString = "Туалетная бумага";
                break;
            case 236:
                returnString = "Кий";
                break;
            case 237:
                returnString = "Туалетная бумага";
                break;
            case 238:
                returnString = "Гитара";
                break;
            case 239:
                returnString = "Кий";
                break;
            case 240:
                returnString = "Ключи от байка";
                break;
            case 241:
                returnString = "Попкорн";
                break;
            case 242:
                returnString = "Коллекционные кроссовки";
                break;
            case 243:
                returnString = "Чайник";
                break;
            case 244:
                returnString = "Колода карт";
                break;
            case 245:
                returnString = "Старинное ружье";
                break;
            case 246:
                returnString = "Старинное ружье";
                break;
            case 247:
                returnString = "Мясо на гриле";
                break;
            // Ids 248 and 249 describe the real-estate agency (26) and the apartment-design venue
            // (25). The order is reversed against their venue ids.
            case 248:
                returnString = "Здесь можно воплотить мечту в жизнь и приобрести домик на берегу океана в разных частях света.";
                break;
            case 249:
                returnString = "Здесь способны превратить ваш сарай во дворец или же наоборот, все зависит от желаний заказчика!";
                break;
            // Id 250 is a departure button. Destinations sit at 251–254 and their descriptions at
            // the same id plus 4, so 251 pairs with 255 and 254 with 258, a fixed offset of the
            // same kind as the briefing run.
            case 250:
                returnString = "УЛЕТЕТЬ";
                break;
            case 251:
                returnString = "Мексика, Канкун";
                break;
            case 252:
                returnString = "Бали";
                break;
            case 253:
                returnString = "Мальдивы";
                break;
            case 254:
                returnString = "Майами";
                break;
            case 255:
                returnString = "Небольшой домик на берегу Карибского моря";
                break;
            case 256:
                returnString = "Уютные апартаменты на берегу Индийского океана";
                break;
            case 257:
                returnString = "Бунгало премиум класса в самом сердце Индийского океана";
                break;
            case 258:
                returnString = "Роскошная вилла, расположенная на побережье Атлантического океана";
                break;
            // Id 259 is a price caption and carries no amount.
            case 259:
                returnString = "Цена:";
                break;
            // Ids 260 through 266 are first-person narration lines that move from tired complaint
            // to resolve. Id 265 addresses the neighbours, matching venue 1 and briefing 122.
            case 260:
                returnString = "Очередной унылый день позади";
                break;
            case 261:
                returnString = "А ведь раньше, я мог позволить себе все";
                break;
            case 262:
                returnString = "Как же я устал… Честный труд не для меня";
                break;
            case 263:
                returnString = "Что за помойка…";
                break;
            case 264:
                returnString = "Моя история только начинается!";
                break;
            case 265:
                returnString = "Дорогие соседи, время нанести вам дружеский визит";
                break;
            case 266:
                returnString = "Настало время перемен!";
                break;
            // Ids 267 through 277 are main-menu and settings captions: new-game confirmation and
            // button, credits, sound, music, screen resolution, fullscreen, a
            // highlight-all-objects hint and the action and camera control labels.
            case 267:
                returnString = "Вы уверены, что хотите начать новую игру?";
                break;
            case 268:
                returnString = "НОВАЯ ИГРА";
                break;
            case 269:
                returnString = "АВТОРЫ";
                break;
            case 270:
                returnString = "звук";
                break;
            case 271:
                returnString = "музыка";
                break;
            case 272:
                returnString = "разрешение экрана";
                break;
            case 273:
                returnString = "полноэкранный режим";
                break;
            case 274:
                returnString = "Нажмите, чтобы увидеть все интерактивные объекты";
                break;
            case 275:
                returnString = "действие";
                break;
            case 276:
                returnString = "управление камерой";
                break;
            case 277:
                returnString = "вращение камеры";
                break;
            default:
                returnString = "none";
                break;
        }

    }

  


}
