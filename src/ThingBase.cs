public class ThingBase {
	private string s;

	public int GetPrice(int n){
		switch(n) {
			case 1 : {
				//racket for tennis
				return 0;
			}
			case 2 : {
				//notebook 
				return 200;
			}
			case 3 : {
				//microwave
				return 10;
			}
			case 4 : {
				//TV
				return 250;
			}
			case 5 : {
				//steel box
				return 0;
			}
			case 6 : {
				//camera on legs
				return 0;
			}
			case 7 : {
				//video player
				return 100;
			}
			case 8 : {
				//tripod for camera
				return 0;
			}
			case 9 : {
				//radio
				return 150;
			}
			case 10 : {
				//tv (old)
				return 0;
			}
			case 11 : {
				//stereo system
				return 10;
			}
			case 12 : {
				//meat cutter
				return 25;
			}
			case 13 : {
				//tap for laptop
				return 0;
			}
			case 14 : {
				//DVD
				return 500;
			}
			case 15 : {
				//computer
				return 700;
			}
			case 16 : {
				//printer
				return 150;
			}
			case 17 : {
				//jeans
				return 0;
			}
			case 18 : {
				//tv (soviet)
				return 0;
			}
			case 19 : {
				//strewer box
				return 0;
			}
			case 20 : {
				//doll
				return 800;
			}
			case 21 : {
				//mop
				return 0;
			}
			case 22 : {
				//coil
				return 0;
			}
			case 23 : {
				//floor clean vehicle
				return 0;
			}
			case 24 : {
				//washing machine
				return 20;
			}
			case 25 : {
				//MP3 player
				return 250;
			}
			case 26 : {
				//toaster
				return 50;
			}
			case 27 : {
				//fridge
				return 0;
			}
			case 28 : {
				//joystick
				return 300;
			}
			case 29 : {
				//IPhone
				return 300;
			}
			case 30 : {
				//SEIF box (big)
				return 200;
			}
			case 31 : {
				//SEIF lock of top
				return 0;
			}
			case 32 : {
				//SEIF box (small)
				return 10;
			}
			case 33 : {
				//SEIF lock of base
				return 0;
			}
			case 34 : {
				//picture
				return 100;
			}
			case 35 : {
				//sculpture of cow 
				return 50000;
			}
			case 36 : {
				//picture (part2)
				return 0;
			}
			case 37 : {
				//bag pepe
				return 0;
			}
			case 38 : {
				//picture (part3)
				return 20;
			}
			case 39 : {
				//picture (part4)
				return 10;
			}
			case 40 : {
				//plant in vase (green)
				return 10;
			}
			case 41 : {
				//bag lady
				return 0;
			}
			case 42 : {
				//ashtray on base (white)
				return 5;
			}
			case 43 : {
				//sculpture(nemechenka)
				return 30;
			}
			case 44 : {
				//sculpture(ball7)
				return 800;
			}
			case 45 : {
				//paper with map 
				return 200;
			}
			case 46 : {
				//sculpture(ball3)
				return 50;
			}
			case 47 : {
				//sculpture(ball4)
				return 50;
			}
			case 48 : {
				//folder with recipes
				return 0;
			}
			case 49 : {
				//pile of coin
				return 10;
			}
			case 50 : {
				//banknote of converter
				return 30000;
			}
			case 51 : {
				//pile of bronze (money)
				return 5;
			}
			case 52 : {
				//perfume
				return 100;
			}
			case 53 : {
				//purse
				return 300;
			}
			case 54 : {
				//lipstick
				return 50;
			}
			case 55 : {
				//screwdriver
				return 0;
			}
			case 56 : {
				//mirror
				return 5;
			}
			case 57 : {
				//PAINTING
				return 15000;
			}
			case 58 : {
				//SHIELD WITH FLAG
				return 2000;
			}
			case 59 : {
				//items of knights
				return 1000;
			}
			case 60 : {
				//box with a cakes
				return 20;
			}
			case 61 : {
				//bottle of champagne
				return 1500;
			}
			case 62 : {
				//vase
				return 4000;
			}
			case 63 : {
				//piece of cake
				return 0;
			}
			case 64 : {
				//item accumulator
				return 0;
			}
			case 65 : {
				//item for heart emblem
				return 0;
			}
			case 66 : {
				//painting 1 of 6 
				return 30000;
			}	
			case 67 : {
				//painting 3 of 6
				return 300;
			}
			case 68 : {
				//painting 4 of 6 
				return 500;
			}
			case 69 : {
				//painting 3 of 6 
				return 2000;
			}
			case 70 : {
				//painting 6 of 6 
				return 10000;
			}
			case 71 : {
				//subtitle for painting
				return 1500;
			}
			case 72 : {
				//subtitle for painting
				return 1000;
			}
			case 73 : {
				//subtitle for painting
				return 5000;
			}
			case 74 : {
				//old couch 
				return 0;
			}
			case 75 : {
				//cigar 1 of 4 
				return 500;
			}
			case 76 : {
				//cigar 2 of 4 
				return 500;
			}
			case 77 : {
				//cigar 3 of 4 
				return 500;
			}
			case 78 : {
				//cigar 4 of 4 
				return 500;
			}
			case 79 : {
				//box of cigars
				return 25000;
			}
			case 80 : {
				//sofa staff
				return 0;
			}
			case 81 : {
				//wine of strong alcohol 1 of 6 
				return 300;
			}
			case 82 : {
				//wine of strong alcohol 2 of 6 
				return 300;
			}
			case 83 : {
				//wine of strong alcohol 3 of 6 
				return 300;
			}
			case 84 : {
				//wine of strong alcohol 4 of 6 
				return 300;
			}
			case 85 : {
				//wine of strong alcohol 5 of 6 
				return 100;
			}
			case 86 : {
				//stul from pub
				return 0;
			}
			case 87 : {
				//wine of strong alcohol 6 of 6 
				return 500;
			}
			case 88 : {
				//WC staff
				return 0;
			}
			case 89 : {
				//shampoo 
				return 1500;
			}
			case 90 : {
				//powder 
				return 500;
			}
			case 91 : {
				//brush 
				return 0;
			}
			case 92 : {
				//holder
				return 0;
			}
			case 93 : {
				//package 1 of 4 
				return 1300;
			}
			case 94 : {
				//picture
				return 10;
			}
			case 95 : {
				// 1 oil painting
				return 100;
			}
			case 96 : {
				// 2 oil painting
				return 125000;
			}
			case 97 : {
				// 3 oil painting
				return 125000;
			}
			default: {
				return 1;
			}
		}
	} 
}
