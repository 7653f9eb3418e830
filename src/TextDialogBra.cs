/// <summary>
/// Holds one table of dialogue texts in Portuguese and serves them through the InterfaceTranslate
/// pair: GetText(id) sets the inherited returnString, and GetReturnString then reads it. Ids 1 to
/// 98 each have their own text, and any other id, including 0 and negatives, gives "none". The
/// instance keeps only one string, so a caller reads GetReturnString right after each GetText,
/// before a later lookup overwrites it. Before the first GetText the field is still null, because
/// TextBase gives it no starting value.
/// </summary>
public class TextDialogBra : TextBase, InterfaceTranslate {
	/// <summary>
	/// Returns nothing and has no other side effect: every id, known or not, assigns returnString
	/// exactly once. A lookup for id 5 followed by one for id 6 leaves only "Bom. Qual o alvo?"
	/// readable.
	/// </summary>
	public void GetText (int id) {
		switch (id) {
		// Ids 1 to 10 form the first exchange: the greeting, the hero's return to crime, and the
		// offer of a small sewing factory with no alarm or cameras. It also names the target, a
		// rare tailored jacket, and the crowbar handed over for now.
		case 1:
			returnString = "E aí, Pashkevich. Como está, parceiro?";
			break;
		case 2:
			returnString = "Olá, meu amigo. Como posso te ajudar? Talvez algumas cordas para guitarra?";
			break;
		case 3:
			returnString = "Estou dentro novamente. Já chega de vida honesta. Então sua ajuda é tudo o que eu preciso.";
			break;
		case 4:
			returnString = "Grandes notícias! Picklock está de volta, hein? Como você sabe, eu não mexo mais com essas coisas. Vamos ver o que eu tenho para você.";
			break;
		case 5:
			returnString = "Que tal uma pequena fábrica de costura? Sem alarme, sem câmeras. Apenas arrombe o cadeado silenciosamente e evite o guarda sonolento.";
			break;
		case 6:
			returnString = "Bom. Qual o alvo?";
			break;
		case 7:
			returnString = "Geralmente eles fazem vestidos de algodão em alta-qualidade. Se você tiver sorte, poderá encontrar uma jaqueta feita sob medida. Ela é rara, e por isso custa muito.";
			break;
		case 8:
			returnString = "Parece bom, mas eu não tenho ferramentas.";
			break;
		case 9:
			returnString = "Eu posso te dar um pé-de-cabra por enquanto. E em breve eu te darei algo que vale a pena.";
			break;
		case 10:
			returnString = "Obrigado. É hora de trabalhar.";
			break;
		// Ids 11 to 13 form a short exchange that answers a visit while the previous mission is
		// still unfinished.
		case 11:
			returnString = "Boa tarde. Alguma notícia?";
			break;
		case 12:
			returnString = "Olá. Ainda não. Primeiro complete sua missão anterior.";
			break;
		case 13:
			returnString = "Beleza.";
			break;
		// Ids 14 to 16 answer the hero arriving with a pizza during a televised cup final. Id 16
		// says there is no job at the moment.
		case 14:
			returnString = "Opa. Você me trouxe uma pizza. Bem na hora. É o jogo do Aston Villa contra Manchester City, Final da Copa. Partida perfeita com malte líquido. Você vai me acompanhar?";
			break;
		case 15:
			returnString = "Me desculpe, eu realmente preciso ir trabalhar.";
			break;
		case 16:
			returnString = "Claro. Mas eu não tenho um trabalho para você no momento.";
			break;
		// Ids 17 to 21 cover the neighbours' house, opened with a key left in a flower bed instead
		// of a lockpick. Ids 19 and 20 are the hero's own lines while searching it and deciding
		// whether to leave and save the haul.
		case 17:
			returnString = "Ontem meus vizinhos foram viajar em família. Não é necessária nenhuma gazua pois eles foram gentis em deixar uma chave no canteiro de flores próximo da casa.";
			break;
		case 18:
			returnString = "Sim, aqui está. Mal posso esperar para começar.";
			break;
		case 19:
			returnString = "Estou aqui na casa para procurar por itens valiosos e dinheiro";
			break;
		case 20:
			returnString = "Lá vamos nós. Posso sair agora e salvar o que consegui hoje ou continuar procurando.";
			break;
		case 21:
			returnString = "Sim! Estou de volta aos negócios, eu já posso sentir o cheiro do dinheiro. O que vem agora? Pashkevich tem a resposta. Com certeza ele me dará dicas e ferramentas.";
			break;
		// Ids 22 to 30 praise the previous job and brief a butcher's shop with no cameras. Its
		// only guard keeps checking the main door for break-ins.
		case 22:
			returnString = "E aí! Belo trabalho, cara. É o que todos os jornais dizem.";
			break;
		case 23:
			returnString = "Nós apenas começamos, não é?";
			break;
		case 24:
			returnString = "Enquanto você fazia o seu trabalho, eu estava ocupado encontrando algo novo para você. E foi um sucesso.";
			break;
		case 25:
			returnString = "Estou feliz que ambos trabalhamos para o bem comum.";
			break;
		case 26:
			returnString = "Tem um açougue novo e eles estão muito bem. Sem câmeras, apenas um guarda de segurança extremamente zeloso que fica constantemente checando a porta principal por arrombamentos.";
			break;
		case 27:
			returnString = "Calma aí, apenas um açougue?";
			break;
		case 28:
			returnString = "Eu sei, Picklock. É tudo o que temos no momento.";
			break;
		case 29:
			returnString = "Beleza, irei lá essa noite.";
			break;
		case 30:
			returnString = "Bom trabalho. Agora cuidado, eles estão procurando por você.";
			break;
		// Ids 31 to 36 set the hero's goal of one million. They then brief the cinema job: a film
		// reel for a buyer, a safe, and a new tool given for it. Id 36 answers a return without
		// the film.
		case 31:
			returnString = "Sabe, eu quero juntar $1 milhão para começar uma vida honesta.";
			break;
		case 32:
			returnString = "Você pode ficar mais próximo de seu sonho. O cinema da cidade regularmente apresenta estreias. Em dois dias eles esperam esgotar os ingressos. O rolo de filme está lá. Eu tenho um comprador que pagará bem por isso.";
			break;
		case 33:
			returnString = "Parece bom.";
			break;
		case 34:
			returnString = "Sim. Você também encontrará um cofre por lá. Você sabe o que eu quero dizer.";
			break;
		case 35:
			returnString = "Tome um presente. Essa nova ferramenta te ajudará a abrir o cofre.";
			break;
		case 36:
			returnString = "Entendi, sem filme.";
			break;
		// Ids 37 to 42 brief a small grocery whose owner counts the takings at night, so the hero
		// must distract him. The expensive smelly cheese there can also be taken, and the stronger
		// it smells the higher its price.
		case 37:
			returnString = "Você provou mais uma vez o quão profissional você é. Se importa de pegar uma pequena missão?";
			break;
		case 38:
			returnString = "Não. Eu só me importo com a grana.";
			break;
		case 39:
			returnString = "Tem um mercadinho nas proximidades. Eles vendem um terrível queijo fedorento e muito caro. Seu dono calcula a renda pela noite, então você precisa entrar na loja e distraí-lo.";
			break;
		case 40:
			returnString = "Não se esqueça que você também pode pegar o queijo, quanto mais fedorento - maior o preço.";
			break;
		case 41:
			returnString = "Tô ligado, eu serei cauteloso. Obrigado pela informação.";
			break;
		case 42:
			returnString = "Boa sorte. Não caia na armadilha de rato.";
			break;
		// Ids 43 to 47 brief an art lover's two-storey flat. Its cameras call for a soldering iron
		// to switch them off, and its owner keeps valuables in a safe.
		case 43:
			returnString = "Sua última missão bem-sucedida está em destaque. 'Um ladrão na cidade!'";
			break;
		case 44:
			returnString = "Inocente, até que provem o contrário.";
			break;
		case 45:
			returnString = "Absolutamente. Eu tenho um novo trabalho para você.";
			break;
		case 46:
			returnString = "Um amante de arte e especialmente livros raros vive no centro da cidade. Seu apartamento de dois andares é monitorado por diversas câmeras. Você vai precisar de um ferro de solda para desativá-las. Tenho certeza que ele mantém vários itens de valores dentro de seu cofre.";
			break;
		case 47:
			returnString = "Um amante de arte? Então vamos fazer um tipo de arte!";
			break;
		// Ids 48 to 55 brief the transport company with unknown valuable cargo, two night guards,
		// cameras and an alarmed cabinet. Id 55 names what was found there, old stamps and badges.
		case 48:
			returnString = "Você detonou, parceiro. Quer uma folga?";
			break;
		case 49:
			returnString = "Folga? Eu estou apenas começando. O show tem que continuar.";
			break;
		case 50:
			returnString = "Ontem eu recebi um pacote na companhia de transporte e percebi alguns funcionários agindo de maneira estranha. Com certeza eles possuem uma carga valiosa. Eu não sei o que é. É melhor você se apressar antes que peguem ela.";
			break;
		case 51:
			returnString = "O quão seguro esse lugar é?";
			break;
		case 52:
			returnString = "Bastante seguro, até mesmo para você. Dois guardas de vigia a noite, gravações de câmeras, armário com alarme.";
			break;
		case 53:
			returnString = "Nada é difícil para mim. Estarei aqui amanhã.";
			break;
		case 54:
			returnString = "Ótimo. Eu tenho algo útil para você.";
			break;
		case 55:
			returnString = "Ótimo achado. Selos antigos e distintivos. Esses bens estão sempre em demanda.";
			break;
		// Ids 56 to 60 brief a department store with an alarmed front door and cameras inside but
		// no guard. They also warn that others are after it.
		case 56:
			returnString = "Seu instinto estava certo. O que vem a seguir?";
			break;
		case 57:
			returnString = "Que tal a loja de departamento do Curly Danny? Eu tenho contas antigas para acertar com ele.";
			break;
		case 58:
			returnString = "Dado a evidência que ele sempre janta em Greenwich. Então seus negócios e rendas estão indo bem. A porta da frente da loja está com alarme e existem câmeras no interior. É isso aí, sem segurança. Danny é um idiota.";
			break;
		case 59:
			returnString = "Muito fácil.";
			break;
		case 60:
			returnString = "Certo, é por isso que eu ajo rápido. Eu acho que existem outros indivíduos interessados.";
			break;
		// Ids 61 to 66 follow the store job, where the police caught the other intruders while the
		// hero was inside. Id 66 is a bare "..." line, a silent pause in the exchange.
		case 61:
			returnString = "Picklock, ainda bem que você está a salvo. Eu não esperava ver você novamente.";
			break;
		case 62:
			returnString = "Claro, eu estou de boa. Você estava certo, alguém estava de olho na loja do Curly. Assim que eu entrei no prédio, eu escutei barulhos no salão principal.";
			break;
		case 63:
			returnString = "Então a polícia prendeu eles enquanto você estava dentro. Eita!";
			break;
		case 64:
			returnString = "É, agora precisamos ser mais cautelosos se possível.";
			break;
		case 65:
			returnString = "Eu realmente perdi as esperanças que você voltaria. Espere um segundo.";
			break;
		case 66:
			returnString = "...";
			break;
		// Ids 67 to 72 brief the pizzeria, guarded like a bank, where the owner's laptop and its
		// hard drive are the target. The last line asks the hero to bring back a pizza.
		case 67:
			returnString = "Você sabe onde fica a melhor pizza na cidade?";
			break;
		case 68:
			returnString = "Eu achava que só existisse uma pizzaria por aqui.";
			break;
		case 69:
			returnString = "Isso aí. O durão do Skull Paulie deixou todos os competidores fora do mercado e também prepara uma deliciosa pizza de pepperoni.";
			break;
		case 70:
			returnString = "O local é tão seguro quanto um banco. Consiga o laptop do Paulie. Ele trabalha nas tardes. O disco-rígido tem muitos dados de valor. Eu tenho pessoas que pagarão uma bela moeda por ele.";
			break;
		case 71:
			returnString = "Eu gosto de coisas bonitas.";
			break;
		case 72:
			returnString = "Boa sorte. Ah, e por sinal, me traga uma pizza.";
			break;
		// Ids 73 to 78 brief a bar joined to living quarters whose anxious old owner keeps his
		// money in a safe. A circular saw is handed over to open it.
		case 73:
			returnString = "Eu tenho um trabalho que hesitei passar para você antes.";
			break;
		case 74:
			returnString = "Eu não sou bom o suficiente para ele?";
			break;
		case 75:
			returnString = "Não é sobre você, você é um ladrão profissional. Em termos de design, esse local aparenta ser uma fortaleza invencível. O bar está ligado a um lugar com vida. Seu dono é um velho ansioso que deixa todo o seu dinheiro no cofre.";
			break;
		case 76:
			returnString = "Para o que? Eu tenho um sonho, ele não.";
			break;
		case 77:
			returnString = "Apenas vá pegar. Essa serra circular te ajudará abrir o cofre em um minuto.";
			break;
		case 78:
			returnString = "Agradeço por isso, você é bom.";
			break;
		// Ids 79 to 83 brief an old motel on the city's outskirts, where the goods are drugs and
		// the people there must not catch the hero.
		case 79:
			returnString = "Hoje eu descobri um lugar assustador... Nunca pensei em falar sobre isso com essa perspectiva.";
			break;
		case 80:
			returnString = "Certo, você tem minha atenção.";
			break;
		case 81:
			returnString = "Tem um motel antigo no subúrbio da cidade. Você encontrará drogados e muita heroína de alta-qualidade por lá. Não seja pego por eles e leve muito dinheiro nesse pó branco.";
			break;
		case 82:
			returnString = "Eu farei isso. Até esse trabalho gera lucro líquido.";
			break;
		case 83:
			returnString = "Tome cuidado. Eu irei encontrar um comprador.";
			break;
		// Ids 84 to 89 brief a club hosting illegal poker, with cameras, alarms and guards.
		// Security is raised for a big game, and the safe holds the stakes.
		case 84:
			returnString = "Eu tive sorte ao visitar Solaris ontem. Um ótimo local com funcionários educados e bom uísque...";
			break;
		case 85:
			returnString = "Continue.";
			break;
		case 86:
			returnString = "Por cerca de vinte pratas, a garçonete tagarela me disse que você pode curtir jogos sérios de pôquer, além das danças e bebidas. Claro, é ilegal.";
			break;
		case 87:
			returnString = "Acredito que esse local seja de segurança máxima, não?";
			break;
		case 88:
			returnString = "E é. Câmeras, alarmes e homens sérios vestindo preto. Vai ter um grande jogo por lá em breve, então a segurança será reforçada, e o cofre cheiro de grana.";
			break;
		case 89:
			returnString = "Estou empolgado. Finalmente a missão que eu queria.";
			break;
		// Ids 90 to 96 brief the tuning workshop in the south of the city, where a costly
		// motorbike is to be stolen from a guarded yard full of bikers.
		case 90:
			returnString = "Olá.";
			break;
		case 91:
			returnString = "E aí, Picklock.";
			break;
		case 92:
			returnString = "Tem algo aí para mim? Estou cansado desses casos pequenos. Algum dia irei parar na cadeia dessa forma. Eu quero um caso real para fazer história.";
			break;
		case 93:
			returnString = "Então é hora de fazer história. Você já ouviu falar sobre a oficina de tuning no Sul da cidade?";
			break;
		case 94:
			returnString = "Sim, já.";
			break;
		case 95:
			returnString = "Eles irão pintar uma moto muito cara. Toda a área ao redor está sendo vigiada e cheia de motociclistas, mas eles são estúpidos e lentos. Use a imaginação e roube uma moto. Meu amigo pagará muito bem por ela.";
			break;
		case 96:
			returnString = "Parece bom. Vamos lá.";
			break;
		// Ids 97 and 98 are the closing pair: the police catch someone, and the hero decides to
		// get away.
		case 97:
			returnString = "Policiais finalmente pegaram ele... Droga.";
			break;
		case 98:
			returnString = "É hora de vazar daqui.";
			break;
		// Every id outside 1 to 98 gets the literal word "none" rather than null or an empty
		// string. A missing or mistyped id therefore still gives the caller readable text.
		default:
			returnString = "none";
			break;
		}
	}
}
