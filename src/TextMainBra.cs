/*
 * Maps numeric text ids to fixed Portuguese game and interface strings. GetText switches on the id
 * and writes the matching literal into the inherited returnString member rather than returning it,
 * so a caller must call GetText and then read returnString before another call overwrites it. Ids
 * 1 to 277 each have their own case, and any other id falls to the default, which yields "none".
 * The ids come in blocks by purpose: place names, hint lines, buttons, detection alerts, mission
 * briefings, stolen item names, travel offers and settings labels, and several ids share identical
 * text. Nothing besides returnString is read or changed.
 */
using UnityEngine;

/// <summary>
/// Declares no fields of its own and keeps all its text in the single switch below. It derives from
/// TextBase, which is where returnString comes from, and it declares InterfaceTranslate. Callers
/// therefore depend on the id numbers alone: renumbering a case changes what every caller using
/// that id displays.
/// </summary>
public class TextMainBra : TextBase, InterfaceTranslate
{
    /// <summary>
    /// Works by side effect. Every branch assigns exactly one string literal to returnString, so
    /// after any call the member holds a non-null value and nothing from the previous call
    /// survives. For example, GetText(5) leaves "Mercadinho", GetText(43) leaves "Dinheiro", and
    /// GetText(0), GetText(-3) or GetText(500) leave "none". The id gets no range check before the
    /// switch, so the default branch is the only guard against unknown ids. Two calls made back to
    /// back without reading in between lose the first result.
    /// </summary>
    public void GetText(int id)
    {
        // Has one case per id and a break after each assignment. C# does not allow control to fall
        // from one non-empty case into the next, so each break is required. C# also rejects two
        // case labels with the same value, so a new string needs an id not already used here,
        // placed above the default branch.
        switch (id)
        {
            // Ids 1 to 13 are place names, and their order matches the mission briefings at 122 to
            // 134, which sit exactly 121 higher. For example, id 5 "Mercadinho" pairs with id 126,
            // the shop briefing, and id 13 pairs with id 134, the tuning workshop briefing. Moving
            // or inserting an id in either block breaks that fixed offset for anything that pairs
            // them by arithmetic.
            case 1:
                returnString = "Casa do vizinho";
                break;
            case 2:
                returnString = "Fábrica de costura";
                break;
            case 3:
                returnString = "Açougue";
                break;
            case 4:
                returnString = "Cinema";
                break;
            case 5:
                returnString = "Mercadinho";
                break;
            case 6:
                returnString = "Apartamento";
                break;
            case 7:
                returnString = "Companhia de transporte";
                break;
            case 8:
                returnString = "Loja de roupas";
                break;
            case 9:
                returnString = "Pizzaria";
                break;
            case 10:
                returnString = "Bar";
                break;
            case 11:
                returnString = "Motel";
                break;
            case 12:
                returnString = "Casa Noturna";
                break;
            case 13:
                returnString = "Oficina de Tuning";
                break;
            // Ids 14 and 16 to 23 are short in-world hint and failure lines such as locked doors,
            // missing keys and the police blocking the way. Id 15 sits between them but is another
            // place name, the car seller, so place names do not form one continuous range.
            case 14:
                returnString = "Encontre um machado para quebrar as tábuas.";
                break;
            case 15:
                // Ids 24 to 26 continue the place names: pawn shop, interior design agency and
                // real estate agency. Their longer descriptions appear far later, at 146 and at
                // 248 and 249.
                returnString = "Vendedor de carros";
                break;
            case 16:
                returnString = "Procure a chave";
                break;
            case 17:
                returnString = "Janela está trancada";
                break;
            case 18:
                returnString = "Trancado";
                break;
            case 19:
                returnString = "Não consigo chegar lá";
                break;
            case 20:
                returnString = "Eu preciso abrir o portão";
                break;
            case 21:
                returnString = "Eu não tenho as chaves";
                break;
            case 22:
                returnString = "A polícia bloqueou o caminho, missão fracassada";
                break;
            case 23:
                returnString = "Preciso ir para casa e continuar trabalhando";
                break;
            case 24:
                returnString = "Loja de penhores";
                break;
            case 25:
                returnString = "Agência de design de interiores";
                break;
            case 26:
                returnString = "Agência imobiliária";
                break;
            case 27:
                returnString = "Retornar ao trabalho";
                break;
            // This text ends in a colon with no trailing space, so any text a caller appends
            // directly after it needs its own separator.
            case 28:
                returnString = "Nova ferramenta:";
                break;
            case 29:
                returnString = "";
                break;
            // Ids 30 to 35 are lower-case tool names, and id 35 alone carries an article ("o
            // tablet"). Keeping them lower case lets them be placed after another phrase without
            // changing capitalisation.
            case 30:
                returnString = "pé de cabra";
                break;
            case 31:
                returnString = "gazua";
                break;
            case 32:
                returnString = "broca";
                break;
            case 33:
                returnString = "serra circular";
                break;
            case 34:
                returnString = "ferro de solda";
                break;
            case 35:
                returnString = "o tablet";
                break;
            case 36:
                returnString = "carregando";
                break;
            // Ids 36 to 40 are short labels. Id 37 names the toilet paper collection, and the many
            // "Papel higiênico" item ids further down are the item this label refers to.
            case 37:
                returnString = "coleção de papel higiênico";
                break;
            case 38:
                returnString = "ir";
                break;
            case 39:
                returnString = "Minha coleção. Às vezes, roubar um rolo de papel pode ser mais difícil do que abrir um cofre.";
                break;
            case 40:
                returnString = "furto completo";
                break;
            // Upper case is part of the literal itself. The same convention holds for 49 to 52,
            // 58, 59, 71, 107, 250, 268 and 269, so changing case means editing each string.
            case 41:
                returnString = "INICIAR MISSÃO";
                break;
            case 42:
                returnString = "VOLTAR";
                break;
            // Id 43 yields the same "Dinheiro" text as ids 65 and 73. They are separate cases, so
            // editing one leaves the other two unchanged, and callers cannot tell from the text
            // which id produced it.
            case 43:
                returnString = "Dinheiro";
                break;
            case 44:
                returnString = "Famoso entre criminosos";
                break;
            // Ids 45 to 48 are short labels for the alarm, camera, noise and lock-picking states.
            case 45:
                returnString = "Alarme de Segurança";
                break;
            case 46:
                returnString = "Câmera";
                break;
            case 47:
                returnString = "Barulho";
                break;
            case 48:
                returnString = "Arrombando trava";
                break;
            case 49:
                returnString = "REINICIAR MISSÃO";
                break;
            case 50:
                returnString = "CONTINUAR";
                break;
            case 51:
                returnString = "CANCELAR MISSÃO";
                break;
            case 52:
                returnString = "CONFIGURAÇÕES";
                break;
            case 53:
                returnString = "Tutorial";
                break;
            // Ids 54 to 56 cover being arrested, a range-limit message, and the cancel-mission
            // confirmation, which warns that unsaved progress is lost.
            case 54:
                returnString = "Preso";
                break;
            case 55:
                returnString = "Não há motivos em ir tão longe";
                break;
            case 56:
                returnString = "Você tem certeza que deseja cancelar a missão? Todo o progresso não salvo será perdido.";
                break;
            // This is the only prefix so far that ends in a space, so text appended directly after
            // it reads correctly. Removing the space would run the appended words into the colon.
            case 57:
                returnString = "Recebeu nova missão: ";
                break;
            case 58:
                returnString = "COMPRAR";
                break;
            case 59:
                returnString = "SELECIONAR";
                break;
            case 60:
                returnString = "Resultado";
                break;
            case 61:
                returnString = "Você tem certeza que deseja sair?";
                break;
            // Ids 62 to 64 are third-person verb phrases (picks the locks, opens the safe,
            // disables alarms and cameras) rather than nouns, so they read as descriptions of what
            // something does.
            case 62:
                returnString = "arromba as travas";
                break;
            case 63:
                returnString = "abre o cofre";
                break;
            case 64:
                returnString = "desativa alarmes e câmeras";
                break;
            case 65:
                returnString = "Dinheiro";
                break;
            case 66:
                returnString = "Não foi encontrado nenhuma ferramenta";
                break;
            // Ids 66 to 69 cover the empty-tool message and three statistics captions: perfect
            // missions, items stolen and arrests.
            case 67:
                returnString = "Missões Perfeitas";
                break;
            case 68:
                returnString = "Número de itens roubados";
                break;
            case 69:
                returnString = "Número de detenções";
                break;
            case 70:
                returnString = "Informação";
                break;
            // Ids 70 to 77 cover information and exit labels, stolen and found captions, and two
            // objects. Id 77 ends in a colon with no trailing space, like id 28.
            case 71:
                returnString = "SAIR";
                break;
            case 72:
                returnString = "Furtou";
                break;
            case 73:
                returnString = "Dinheiro";
                break;
            case 74:
                returnString = "Encontrado";
                break;
            case 75:
                returnString = "caixa de fusível";
                break;
            case 76:
                returnString = "mesa para planejar furtos";
                break;
            case 77:
                returnString = "Você encontrou:";
                break;
            // Ids 78 to 95 describe interactable objects and spots, such as doors, windows, the
            // player's car, the alarm, the safe, cash, a hiding place, a lamp, the camera panel
            // and a boarded window. Ids 94 and 95 describe the same kind of exit before and after
            // it is broken.
            case 78:
                returnString = "porta";
                break;
            case 79:
                returnString = "janela";
                break;
            case 80:
                returnString = "É o meu carro, posso dar o pé na hora que quiser";
                break;
            case 81:
                returnString = "o alarme de segurança protege o objeto próximo a ele";
                break;
            case 82:
                returnString = "seguro";
                break;
            case 83:
                returnString = "bolo de dinheiro";
                break;
            case 84:
                returnString = "eu posso me esconder aqui";
                break;
            case 85:
                returnString = "luminária";
                break;
            case 86:
                returnString = "painel de controle da câmera";
                break;
            case 87:
                returnString = "seu carro";
                break;
            case 88:
                returnString = "sorvete na geladeira";
                break;
            case 89:
                returnString = "Pode ter algo interessante aqui";
                break;
            case 90:
                returnString = "continuar";
                break;
            case 91:
                returnString = "sair";
                break;
            case 92:
                returnString = "Uma nova missão adicionada";
                break;
            case 93:
                returnString = "Botão";
                break;
            case 94:
                returnString = "uma janela fechada com tábuas";
                break;
            case 95:
                returnString = "a parede destruída. Eu posso cair fora daqui num pulinho";
                break;
            case 96:
                // Ids 96 and 97 carry identical text about the gate switch, as do 111 and 112
                // about the doorman phone. Each pair is two separate cases, so an edit must be
                // made twice to keep them matching.
                returnString = "O interruptor que controla o portão";
                break;
            case 97:
                returnString = "O interruptor que controla o portão";
                break;
            // Ids 98 to 110 continue the object descriptions: crane panel, motorcycle keys, a
            // painting that may hide the safe, a router, a recorder and light switches. Id 106
            // explains that a guard must be distracted, which ties to the dialogue at 140 to 143.
            case 98:
                returnString = "Painel de controle do mini guindaste";
                break;
            case 99:
                returnString = "Chaves da moto";
                break;
            case 100:
                returnString = "A pintura; talvez o cofre esteja escondido atrás dela";
                break;
            case 101:
                returnString = "Jarra de água";
                break;
            case 102:
                returnString = "Roteador";
                break;
            case 103:
                returnString = "Gravador";
                break;
            case 104:
                returnString = "Câmera";
                break;
            case 105:
                returnString = "o sistema de alarme está desligado";
                break;
            case 106:
                returnString = "A porta está sendo monitorada. Eu preciso encontrar alguém em meu distrito que possa distrair o guarda";
                break;
            case 107:
                returnString = "DESIGN ATUAL";
                break;
            case 108:
                returnString = "Dançarina";
                break;
            case 109:
                returnString = "O interruptor que controla a luz da garagem";
                break;
            case 110:
                returnString = "O interruptor que controla a luz da sala de bilhar";
                break;
            case 111:
                returnString = "O telefone que liga para o porteiro";
                break;
            case 112:
                returnString = "O telefone que liga para o porteiro";
                break;
            // Ids 113 to 120 are detection messages: spotted by a camera, alarm set off, opened
            // register, stolen item, broken door, seen, broken safe and forced entry. Id 121 is
            // the restart-mission confirmation.
            case 113:
                returnString = "a câmera te localizou";
                break;
            case 114:
                returnString = "O alarme desligou";
                break;
            case 115:
                returnString = "uma caixa registradora aberta foi encontrada";
                break;
            case 116:
                returnString = "item roubado foi detectado";
                break;
            case 117:
                returnString = "porta quebrada foi detectada";
                break;
            case 118:
                returnString = "Você foi visto";
                break;
            case 119:
                returnString = "cofre quebrado foi encontrado";
                break;
            case 120:
                returnString = "sinais de uma entrada forçada foram encontrados";
                break;
            case 121:
                returnString = "você tem certeza que deseja reiniciar a missão?";
                break;
            // Ids 122 to 134 are the long mission briefings, in the same order as the place names
            // at 1 to 13. These are by far the longest literals here, and each one is a single
            // string with no line breaks.
            case 122:
                returnString = "A Casa de Bonecas do meu vizinho era o meu primeiro alvo. Eu não tenho gazuas, mas eu vi que eles guardam uma chave reserva no canteiro de flores ao lado da casa.";
                break;
            case 123:
                returnString = "Uma discreta fábrica de costura vigiada por um policial sonolento será o meu primeiro caso. Não tem câmeras ou alarmes. É um pequeno furto. As coisas mais valiosas são roupas e jaqueta.";
                break;
            case 124:
                returnString = "Uma pequena loja que alimenta todo o bairro com carne de primeira qualidade. Então, por que não me alimentar de uma certa maneira? Além da caixa registradora, definitivamente deve ter um estoque bem legal.";
                break;
            case 125:
                returnString = "Este querido cinema está tendo uma estreia. Meu objetivo principal é o rolo de filme. Tenho pessoas que já estão prontas para pagar por isso. Eu devo ter cuidado, pois a segurança está reforçada por causa da estreia. A sala do cinema tem uma trava eletrônica, então primeiro devo encontrar o cartão-chave.";
                break;
            case 126:
                returnString = "Mas que lugar fedorento! É melhor você levar uma máscara de gás com você. O cheiro da sala estará cercado por ambos aromas de queijos Franceses e do dono da loja, que prefere recalcular a sua renda ao invés de dormir. Você precisa distraí-lo e pegar todos os objetos de valor.";
                break;
            case 127:
                returnString = "Um apartamento chique no coração da cidade é cercado por câmeras. Eu tenho certeza de que está escondendo algo valioso. Antes de tudo, eu deveria prestar atenção aos objetos de arte. Pashkevich também disse que o apartamento tem uma sala secreta com um cofre. Eu preciso chegar lá.";
                break;
            case 128:
                returnString = "A companhia de transporte é uma instalação pequena, porém muito bem protegida. Eles receberam um valioso pacote para armazenamento. Eu preciso me apressar antes que o dono o pegue. Eu também devo encontrar o cofre e abri-lo. Mas primeiro eu desativarei o alarme.";
                break;
            case 129:
                returnString = "A loja do Danny Curly está indo muito bem. Eu preciso pegar a caixa registradora e algo de valor do vestiário. Sem segurança, eu apenas preciso lidar adequadamente com todas as ferramentas técnicas de segurança.";
                break;
            case 130:
                returnString = "É o único lugar da nossa cidade que serve pizza. Paulie tem um monopólio no mercado. Meu objetivo principal é seu laptop, que me prometeram uma bela moeda por isso.";
                break;
            case 131:
                returnString = "Um porto seguro para os residentes de nossa cidade. Aqui você pode se assentar e ter um bom uísque de malte. O dono desse bar é um velho que guarda todas as suas economias em um cofre, na sua casa. Mas não é fácil chegar lá, dado um layout ruim e um guarda leal.";
                break;
            case 132:
                returnString = "Esse Motel abandonado está cheio de drogados e heroína. Não há ameaça da polícia, eu só preciso ter cuidado com as seringas e esses psicopatas. Eles não podem me ver.";
                break;
            case 133:
                // The first sentence of this briefing also opens id 148, and id 131 shares its
                // opening with id 149. The two copies are separate literals, so changing one
                // leaves the other as it was.
                returnString = "Lâmpadas de neon, sofás macios e dançarinas atraem toda a parte masculina de nossa cidade por muitos anos. Como já se viu, esse lugar tem segredos como jogos de pôquer que são realizados no subterrâneo daqui. Eu devo tomar cuidado. Se houver algum erro... Eu não irei para a prisão, mas diretamente para outro mundo.";
                break;
            case 134:
                returnString = "A oficina de tuning é um covil de motociclistas, onde eles descansam. Uma caríssima moto está aguardando por mim em uma das garagens. Eu devo tomar cuidado já que eles não gostam de estranhos em seu território.";
                break;
            // Ids 135 to 139 are short alerts and prompts: spotted by an enemy, a laxative added,
            // homeless, go home, and click to continue.
            case 135:
                returnString = "você foi avistado pelo inimigo";
                break;
            case 136:
                returnString = "Um laxante foi adicionado";
                break;
            case 137:
                returnString = "Sem teto";
                break;
            case 138:
                returnString = "vá para casa";
                break;
            case 139:
                returnString = "Clique para continuar";
                break;
            // Ids 140 to 143 form one exchange that alternates between two speakers, an offer
            // followed by a reply each time. Their order is the order of the conversation.
            case 140:
                returnString = "Ei, amigo.. Você quer ganhar cem conto?";
                break;
            case 141:
                returnString = "Talvez. Mas estou receoso com o que você quer";
                break;
            case 142:
                returnString = "É bem simples: venha para o barzinho essa noite. Vou arrombar a porta e você terá que distrair o guarda";
                break;
            case 143:
                returnString = "De boa, mas eu quero o dinheiro primeiro";
                break;
            // Ids 144 and 145 are lines about the planning desk and the city map.
            case 144:
                returnString = "Minha mesa é perfeita para planejar assaltos";
                break;
            case 145:
                returnString = "Aqui está o mapa da nossa cidade. Eu acho que marcarei em verde as missões.";
                break;
            // Ids 146 to 149 describe places without a mission briefing: the pawn shop (id 24),
            // the car dealer (id 15), the night club (id 12) and the bar (id 10). Id 149 ends with
            // a trailing space that id 131's matching sentence does not have.
            case 146:
                returnString = "Uma antiga e aconchegante loja de penhores próximo de casa. Antigamente, jogos de pôquer aconteciam aqui e o próprio Pashkevich aceitava apostas esportivas.";
                break;
            case 147:
                returnString = "O maior shopping center que vende automóveis. Aqui você tem tudo para uma compra de automóvel conveniente e segura, com um preço favorável.";
                break;
            case 148:
                returnString = "Lâmpadas de neon, sofás macios e dançarinas atraem toda a parte masculina de nossa cidade por muitos anos. É um ótimo lugar para relaxar e gastar dinheiro.";
                break;
            case 149:
                returnString = "Um porto seguro para os residentes de nossa cidade. Aqui você pode ter um acampamento e um bom uísque de malte. ";
                break;
            // Ids 150 to 247 are names of items that can be taken or picked up. Many ids repeat
            // the same text: "Papel higiênico" appears at 166 to 168, 170, 176, 180, 182, 185,
            // 186, 190, 204, 212, 223, 235 and 237, and the $500 cash bundle appears at 155, 157,
            // 159, 162 and 171. Each repeat is its own case, so a wording change must be applied
            // to every copy.
            case 150:
                returnString = "Chave";
                break;
            case 151:
                returnString = "Single Malt. 16 anos";
                break;
            // The whisky names at 151, 153, 156, 220, 221 and 222 differ only in their age number
            // (16, 18, 12, 30, 25 and 50 years). Id 234 is a different whisky.
            case 152:
                returnString = "Azeite";
                break;
            case 153:
                returnString = "Single Malt. 18 anos";
                break;
            case 154:
                returnString = "Machado";
                break;
            case 155:
                returnString = "bolo de dinheiro com $500";
                break;
            case 156:
                returnString = "Single Malt. 12 anos";
                break;
            case 157:
                returnString = "bolo de dinheiro com $500";
                break;
            case 158:
                returnString = "Perfume";
                break;
            case 159:
                returnString = "bolo de dinheiro com $500";
                break;
            case 160:
                returnString = "Regador";
                break;
            case 161:
                returnString = "Copo medidor";
                break;
            case 162:
                returnString = "bolo de dinheiro com $500";
                break;
            case 163:
                returnString = "Laptop";
                break;
            case 164:
                returnString = "Som estéreo";
                break;
            case 165:
                returnString = "Aspirador";
                break;
            case 166:
                returnString = "Papel higiênico";
                break;
            case 167:
                returnString = "Papel higiênico";
                break;
            case 168:
                returnString = "Papel higiênico";
                break;
            case 169:
                returnString = "Vestido";
                break;
            case 170:
                returnString = "Papel higiênico";
                break;
            case 171:
                returnString = "bolo de dinheiro com $500";
                break;
            case 172:
                returnString = "maleta de dinheiro com $10000";
                break;
            case 173:
                returnString = "Coelho";
                break;
            case 174:
                returnString = "Boneca colecionável";
                break;
            case 175:
                returnString = "Xerox";
                break;
            case 176:
                returnString = "Papel higiênico";
                break;
            case 177:
                returnString = "Estatueta";
                break;
            case 178:
                returnString = "Mini lavadora";
                break;
            case 179:
                returnString = "Cutelo";
                break;
            case 180:
                returnString = "Papel higiênico";
                break;
            case 181:
                returnString = "Chaleira";
                break;
            case 182:
                returnString = "Papel higiênico";
                break;
            case 183:
                returnString = "Balança";
                break;
            case 184:
                returnString = "Laptop do Paulie";
                break;
            case 185:
                returnString = "Papel higiênico";
                break;
            case 186:
                returnString = "Papel higiênico";
                break;
            case 187:
                returnString = "Azeite";
                break;
            case 188:
                returnString = "Panela";
                break;
            case 189:
                returnString = "Frigideira";
                break;
            case 190:
                returnString = "Papel higiênico";
                break;
            case 191:
                returnString = "Extintor";
                break;
            case 192:
                returnString = "Impressora";
                break;
            case 193:
                returnString = "Laptop";
                break;
            case 194:
                returnString = "Bolsa";
                break;
            case 195:
                returnString = "Livro";
                break;
            case 196:
                returnString = "Tênis";
                break;
            case 197:
                returnString = "Cartão-chave";
                break;
            case 198:
                returnString = "Chaleira";
                break;
            case 199:
                returnString = "Pacote";
                break;
            case 200:
                returnString = "Fícus";
                break;
            case 201:
                returnString = "Cutelo";
                break;
            case 202:
                returnString = "Queijo";
                break;
            case 203:
                returnString = "Balanças";
                break;
            case 204:
                returnString = "Papel higiênico";
                break;
            case 205:
                returnString = "Extintor";
                break;
            case 206:
                returnString = "Rolo de filme";
                break;
            case 207:
                returnString = "Bolsa feminina";
                break;
            case 208:
                returnString = "Telefone";
                break;
            case 209:
                returnString = "Ferro";
                break;
            case 210:
                returnString = "Roupa";
                break;
            case 211:
                returnString = "Jaqueta";
                break;
            case 212:
                returnString = "Papel higiênico";
                break;
            // Id 213 repeats the place name from id 9 while sitting among item names. Id 214
            // repeats "Chave" from id 150.
            case 213:
                returnString = "Pizzaria";
                break;
            case 214:
                returnString = "Chave";
                break;
            case 215:
                returnString = "A edição rara de Ilíada";
                break;
            case 216:
                returnString = "Perfume";
                break;
            case 217:
                returnString = "Perfume";
                break;
            case 218:
                returnString = "Laptop";
                break;
            case 219:
                returnString = "Estatueta";
                break;
            case 220:
                returnString = "Single Malt. 30 anos";
                break;
            case 221:
                returnString = "Single Malt. 25 anos";
                break;
            case 222:
                returnString = "Single Malt. 50 anos";
                break;
            case 223:
                returnString = "Papel higiênico";
                break;
            // Ids 224 to 227 share one text, as do 230 to 233, 236 and 239, and 245 and 246. Ids
            // 181, 198 and 243 all give "Chaleira", and ids 163, 193 and 218 all give "Laptop".
            case 224:
                returnString = "erva marvada";
                break;
            case 225:
                returnString = "erva marvada";
                break;
            case 226:
                returnString = "erva marvada";
                break;
            case 227:
                returnString = "erva marvada";
                break;
            case 228:
                returnString = "Pacote de Heroína";
                break;
            case 229:
                returnString = "Laxante";
                break;
            case 230:
                returnString = "Pneu com calota";
                break;
            case 231:
                returnString = "Pneu com calota";
                break;
            case 232:
                returnString = "Pneu com calota";
                break;
            case 233:
                returnString = "Pneu com calota";
                break;
            case 234:
                returnString = "Uísque Bourbon";
                break;
            case 235:
                returnString = "Papel higiênico";
                break;
            case 236:
                returnString = "Taco de bilhar";
                break;
            case 237:
                returnString = "Papel higiênico";
                break;
            case 238:
                returnString = "Guitarra";
                break;
            case 239:
                returnString = "Taco de bilhar";
                break;
            case 240:
                returnString = "Chaves da moto";
                break;
            case 241:
                returnString = "Pipoca";
                break;
            case 242:
                returnString = "Tênis colecionáveis";
                break;
            case 243:
                returnString = "Chaleira";
                break;
            case 244:
                returnString = "Baralho de cartas";
                break;
            case 245:
                returnString = "Arma clássica";
                break;
            case 246:
                returnString = "Arma clássica";
                break;
            case 247:
                returnString = "Carne assada";
                break;
            // Ids 248 and 249 are the agency descriptions in the reverse order of their names: 248
            // (buying a house by the ocean) belongs with the real estate agency at id 26, and 249
            // (remodelling) belongs with the interior design agency at id 25.
            case 248:
                returnString = "Aqui você poderá realizar o seu sonho e comprar uma casa próximo do oceano em diferentes partes do mundo.";
                break;
            case 249:
                returnString = "Aqui você poderá transformar o seu galpão em um Palácio ou vice-versa, dependendo do que o cliente deseja!";
                break;
            // Id 250 is the upper-case fly-to label. Destinations 251 to 254 each have a
            // description exactly 4 ids higher, at 255 to 258. For example, 251 Cancun pairs with
            // 255 (Caribbean coast), 252 Bali with 256 and 253 Maldives with 257 (both Indian
            // Ocean), and 254 Miami with 258 (Atlantic coast).
            case 250:
                returnString = "VOAR PARA";
                break;
            case 251:
                returnString = "México, Cancun";
                break;
            case 252:
                returnString = "Bali";
                break;
            case 253:
                returnString = "Ilhas Maldivas";
                break;
            case 254:
                returnString = "Miami";
                break;
            case 255:
                returnString = "Uma pequena casa na costa do Caribe";
                break;
            case 256:
                returnString = "Ótimos apartamentos na costa do Oceano Índico";
                break;
            case 257:
                returnString = "Um bangalô de qualidade no coração do Oceano Índico";
                break;
            case 258:
                returnString = "Uma vivenda de luxo na costa do Atlântico";
                break;
            // This price caption ends in a colon with no trailing space, so any amount a caller
            // places after it needs its own separator.
            case 259:
                returnString = "Preço:";
                break;
            // Ids 260 to 266 are short narrative lines, running from tiredness with honest work to
            // deciding on a change. Ids 267 and 268 are the new-game confirmation and its button,
            // and id 269 is the credits caption.
            case 260:
                returnString = "Outro triste dia acabou";
                break;
            case 261:
                returnString = "Antes eu podia pagar por tudo isso";
                break;
            case 262:
                returnString = "Estou tão cansado.. Trabalho honesto não é para mim";
                break;
            case 263:
                returnString = "Que cagada...";
                break;
            case 264:
                returnString = "Minha história está apenas começando!";
                break;
            case 265:
                returnString = "Queridos vizinhos, está na hora para uma visita amigável!";
                break;
            case 266:
                returnString = "É hora de mudança!";
                break;
            case 267:
                returnString = "Você deseja iniciar um novo jogo?";
                break;
            case 268:
                returnString = "NOVO JOGO";
                break;
            case 269:
                returnString = "CRIADO POR";
                break;
            // Ids 270 to 277 are lower-case settings and control captions: sound, music, screen
            // resolution, full screen, showing interactive objects, action, and camera control and
            // rotation.
            case 270:
                returnString = "som";
                break;
            case 271:
                returnString = "música";
                break;
            case 272:
                returnString = "resolução da tela";
                break;
            case 273:
                returnString = "tela cheia";
                break;
            case 274:
                returnString = "Clique para mostrar todos os objetos interativos";
                break;
            case 275:
                returnString = "ação";
                break;
            case 276:
                returnString = "controle da câmera";
                break;
            case 277:
                returnString = "rotação da câmera";
                break;
            // Catches 0, every negative id and every id above 277, and sets the plain text "none"
            // instead of leaving the previous value. Callers therefore always get a string back,
            // and "none" can appear on screen if an unknown id is used. A new id must be added as
            // a case above this branch to get its own text.
            default:
                returnString = "none";
                break;
        }
    }
}
