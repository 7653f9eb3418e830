/// <summary>
/// Sets returnString to the English line of story dialogue for a numeric id. It uses the same id
/// range, 1 to 98, as the Chinese class, so either class can stand behind InterfaceTranslate
/// without changing the ids a caller passes. A caller picks the language by which class it holds,
/// calls GetText with the id of the next line, then reads returnString. Each id is one spoken line.
/// Runs of ids make up the job briefings between the thief and Pashkevich, one job at a time, and
/// anything outside the range yields "none".
/// </summary>
public class TextDialogEn : TextBase,InterfaceTranslate
{
	public void GetText(int id)
	{
		// Each case assigns a single string literal and breaks, so no id produces more than one
		// line and the result never depends on earlier calls. Ids 1 through 98 are all present
		// without gaps.
		switch (id)
		{
		// Ids 1 to 10 are the first meeting, ending with the sewing-factory job and the crowbar.
		case 1:
			returnString = "Hey, Pashkevich. What's up, buddy?";
			break;
		case 2:
			returnString = "Hello, my friend. How can I help you? Maybe guitar strings?";
			break;
		case 3:
			returnString = "I'm in the game again. I'm done with honest life. Your help is what I need.";
			break;
		case 4:
			returnString = "Great news! Picklock's back, huh? It's been a while since I put together a good heist. Let's see what I have for you.";
			break;
		case 5:
			returnString = "What about small sewing factory? No alarms, no cameras. Just quietly pick the lock and aviod a sleepy guard.";
			break;
		case 6:
			returnString = "Good. What's the target?";
			break;
		case 7:
			returnString = "Usually they make high-quality Japanese cotton dresses. If you are lucky, you can find a made-to-measure jacket. It's very rare, and it costs a lot.";
			break;
		case 8:
			returnString = "Sounds good, but I have no tools.";
			break;
		case 9:
			returnString = "I can give you a crowbar for now. Soon I will get you something worthwile.";
			break;
		case 10:
			returnString = "Thank you. It's time to work.";
			break;
		// Ids 11 to 18 cover later visits: asking for news too early (12), the pizza and match
		// scene (14 to 16), then the neighbours' house whose key lies in the flower bed.
		case 11:
			returnString = "Good evening. Any news?";
			break;
		case 12:
			returnString = "Hello. Not yet. First, finish the job I gave you.";
			break;
		case 13:
			returnString = "I got you.";
			break;
		case 14:
			returnString = "Wow. You got me some pizza. Good timing. It's Aston Villa vs. Manchester City game, Cup Final. A perfect match with some malt liquor. Will you join me?";
			break;
		case 15:
			returnString = "Sorry, I really need to get to work.";
			break;
		case 16:
			returnString = "For sure. But I have no work for you now.";
			break;
		case 17:
			returnString = "Yesterday my neighbors left for a family vacation. No picklocks needed 'cause they are so kind to keep the key in the flower bed next to the house.";
			break;
		case 18:
			returnString = "Yeah, here it is. Can't wait to start.";
			break;
		// Ids 19 to 21 are the thief speaking alone, inside the house and after leaving it, rather
		// than part of an exchange.
		case 19:
			returnString = "So I`m here to search for valuables and money in the house";
			break;
		case 20:
			returnString = "Here we go. I can leave now with what I've got or keep on searching for more.";
			break;
		case 21:
			returnString = "Yes! I'm back in business, I can already smell the cash. What's next? Pashkevich has the answer. He will definitely give me tips and tools.";
			break;
		case 22:
			returnString = "All the newspapers are talking about a daring robbery... Good work.";
			break;
		case 23:
			returnString = "We've only just begun.";
			break;
		case 24:
			returnString = "While you were out filling your pockets, I was busy finding you something new.";
			break;
		case 25:
			returnString = "I'm glad we can both work for the common good. What have you got for me?";
			break;
		case 26:
			returnString = "There is new butcher shop in town and they are doing quite well. No cameras, just an overzealous security guard constantly checking the main door for break-ins.";
			break;
		case 27:
			returnString = "Excuse me, just a butcher shop?";
			break;
		case 28:
			returnString = "I know, Picklock. That's all we have for now.";
			break;
		case 29:
			returnString = "Alright, I'll go there tonight.";
			break;
		case 30:
			returnString = "Good job. Beware, they are on the lookout for you now.";
			break;
		// Id 31 states the goal of one million dollars. The figure is only text here, and nothing
		// in this class compares against it.
		case 31:
			returnString = "Truly, I just need $1 million so I can start an honest life.";
			break;
		case 32:
			returnString = "We'll make that dream come true. First, baby steps. There's a local cinema that regularly shows premieres. They are expected to be completely sold out. We need that film reel. I have a buyer who will pay very well for it.";
			break;
		case 33:
			returnString = "Sounds good.";
			break;
		case 34:
			returnString = "Yeah. There should also be a safe somewhere in there... You know what to do.";
			break;
		// Ids 9, 35 and 77 are the lines in which a tool is handed over: a crowbar, a
		// safe-cracking gift and a circular saw.
		case 35:
			returnString = "Here's a little gift for you. This should help you crack a safe.";
			break;
		case 36:
			returnString = "We're not in Kansas anymore...";
			break;
		case 37:
			returnString = "You proved again what a pro you are. Do you mind taking small mission?";
			break;
		case 38:
			returnString = "I don't. I care about money only.";
			break;
		case 39:
			returnString = "There's a dairy store nearby. It sells expensive and terribly smelly cheese. The owner counts up the earnings at night by himself, so you'll need to get inside the store and distract him.";
			break;
		case 40:
			returnString = "Keep in mind that you can take some cheese as well. The stronger the smell - the higher the price.";
			break;
		case 41:
			returnString = "I see. I will be cautious. Thanks for the information.";
			break;
		case 42:
			returnString = "Good luck. Don't get trapped in the mousetrap.";
			break;
		case 43:
			returnString = "Your last successful mission is in the spotlight. 'A thief in the town!'";
			break;
		case 44:
			returnString = "Innocent until proven guilty.";
			break;
		case 45:
			returnString = "Absolutely. I have new work for you.";
			break;
		case 46:
			returnString = "One lover of art and especially rare books lives in town center. His two-story loft is monitored by a bunch of cameras. You'll need a soldering iron to disable them. I'm pretty sure that he keeps all the valuables in his safe.";
			break;
		case 47:
			returnString = "I'll be in-and-out as swiftly as a brush stroke!";
			break;
		case 48:
			returnString = "You nailed it, pal. Wanna take a break?";
			break;
		case 49:
			returnString = "Break? I've only just begun. The show must go on.";
			break;
		// Ids 50 to 56 are the shipping-company job. Id 54 announces useful items, and id 55
		// reacts to the haul of stamps and badges.
		case 50:
			returnString = "Yesterday I received a package from the shipping company and noticed the staff acting suspicious. They've definitely got something valuable stored. I don't know what it is. You'd better hurry up before it's picked up.";
			break;
		case 51:
			returnString = "How secure is this place?";
			break;
		case 52:
			returnString = "VERY secure - even for you. Two guards are on duty at night, cameras are running, and the locker is alarmed.";
			break;
		case 53:
			returnString = "Nothing is too secure for me to crack. I'll be there tomorrow.";
			break;
		case 54:
			returnString = "Good. I have something useful for you.";
			break;
		case 55:
			returnString = "Great catch. Antique stamps and badges. These goods are always in demand.";
			break;
		case 56:
			returnString = "Your instinct was right. What's next?";
			break;
		// Ids 57 to 64 span the department-store job and its aftermath. Id 62 refers back to the
		// warning in id 60 about others watching the same store.
		case 57:
			returnString = "What about the department store, owned by Curly Danny? I have old scores to settle with him.";
			break;
		case 58:
			returnString = "I've noted that he always leaves for dinner in Greenwich. His business must doing well. The front door of the store is alarmed and there are cameras inside. That's it, no security. Danny is such a fool.";
			break;
		case 59:
			returnString = "Too easy.";
			break;
		case 60:
			returnString = "Exactly, that’s why you must act quicly. There might be others with an eye on this score...";
			break;
		case 61:
			returnString = "Picklock, I'm glad you're safe. I didn't think I'd see you again.";
			break;
		case 62:
			returnString = "Yeah, I am okay. You were right, someone else had an eye for Curly's store. Once I got into the building, I heard noises in the main hall.";
			break;
		case 63:
			returnString = "So the police arrested them while you were still inside? Oh, wow!";
			break;
		case 64:
			returnString = "Yeah. We have to be as careful as possible.";
			break;
		case 65:
			returnString = "I honestly lost hope that you would come back. Wait a sec.";
			break;
		// Id 66 is a pause shown as one ellipsis character, so its length is 1, where the Chinese
		// class uses three periods at the same id. Layout code that measures text should not
		// assume equal lengths across the two classes.
		case 66:
			returnString = "…";
			break;
		case 67:
			returnString = "Do you know where the best pizza in the town is?";
			break;
		case 68:
			returnString = "I thought there was only one pizza joint here.";
			break;
		case 69:
			returnString = "That's it. Tough Skull Paulie cooks delicious pepperoni pizza and drives all the competitors out of business.";
			break;
		case 70:
			returnString = "The place is secure as a bank. Get Paulie's laptop. He works there in the evenings. The hard drive has tons of valuable data. I have people who'll pay a pretty penny for it.";
			break;
		case 71:
			returnString = "I do like pretty pennies.";
			break;
		case 72:
			returnString = "Good luck. And by the way, bring me back some pizza.";
			break;
		case 73:
			returnString = "I have a job that I've been hesitant to give you...";
			break;
		case 74:
			returnString = "Do you think I'm not good enough for it?";
			break;
		case 75:
			returnString = "It's not about you... You're clearly a professional thief. Look; design-wise this place seems to be an unwinnable fortress. The bar is attached to a living space. Its owner is an anxious old man who keeps all his money in a safe.";
			break;
		case 76:
			returnString = "What for? I have a dream, he doesn`t.";
			break;
		case 77:
			returnString = "Just go get it. This circular saw will help you crack that safe a lot quicker.";
			break;
		case 78:
			returnString = "Appreciate it... You're a good man, Pashkevich.";
			break;
		case 79:
			returnString = "Today I uncovered a dark and creepy secret...I never imagined I would discuss this place in this regard...";
			break;
		case 80:
			returnString = "Okay, you have my attention.";
			break;
		case 81:
			returnString = "There's an old motel in the town suburbs. You'll find junkies and plenty of high-quality heroin there. Whatever you do, you don't want to get caught by these guys. Take as much money and drugs as you possibly can.";
			break;
		case 82:
			returnString = "I'll do it. Even dirty work will fill our pockets.";
			break;
		case 83:
			returnString = "Take care. I'll go find a buyer.";
			break;
		// Ids 84 to 89 brief the poker-game job at Solaris, where id 88 ties heavier security to a
		// fuller locker.
		case 84:
			returnString = "I was lucky to visit Solaris yesterday. Nice place with polite staff and good whiskey...";
			break;
		case 85:
			returnString = "Go on...";
			break;
		case 86:
			returnString = "For twenty bucks a chatty waitress told me that you can enjoy serious poker games as well as dances and drinks there. Of course, it's not necessarily legal.";
			break;
		case 87:
			returnString = "I assume this place is highly secured?";
			break;
		case 88:
			returnString = "It is. Cameras, alarms, and serious men in black. There will be a big game soon, so security is enhanced, and the locker is full of money.";
			break;
		case 89:
			returnString = "I'm excited. Finally... the mission I've waited for.";
			break;
		case 90:
			returnString = "Hello.";
			break;
		case 91:
			returnString = "Hello yourself, Picklock.";
			break;
		case 92:
			returnString = "Do you have anything for me? I'm tired of these small jobs. If I keep going this way I'll end up in jail. I want a real job that'll make history.";
			break;
		// Ids 90 to 98 are the last job, the motorbike at the auto shop, and 97 and 98 close it
		// after the arrest.
		case 93:
			returnString = "So it's time to make history. Have you heard about the auto shop on the South part of town?";
			break;
		case 94:
			returnString = "I have.";
			break;
		case 95:
			returnString = "They are to paint an expensive motobike. All the surrounding area is guarded and full of bikers, but they are stupid and slow. Use your imagination and steal the motobike. My friends will give good money for it.";
			break;
		case 96:
			returnString = "Sounds good. Let's do it.";
			break;
		case 97:
			returnString = "Сops finally caught him… damn it.";
			break;
		case 98:
			returnString = "It's time to get out of here.";
			break;
		// Every id outside 1 to 98 lands here and gets the literal "none", the same fallback text
		// as the Chinese class. A check for "none" therefore works the same whichever class is in
		// use.
		default:
			returnString = "none";
			break;
		}
	}
}
