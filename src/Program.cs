/*
 * Asks for a file name, checks that the file starts with two ignored bytes and the text BINGO,
 * then reads the rest as 32-bit integers. It prints them as three rows of five only when there are
 * exactly fifteen, and every outcome ends with a message and a wait for a key.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LectorCarton {
	class Program {
		static void Main(string[] args) {
			Console.WriteLine("Escribe el nombre del archivo que contiene el cartón de bingo:");
			string filename = Console.ReadLine();
			Console.WriteLine();

			if (File.Exists(filename)) {
				using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (BinaryReader br = new BinaryReader(fs)) {
					br.ReadByte();	// Tenemos que utilizarlos, pero no nos interesa ese valor
					br.ReadByte();

					string cabecera = "";
					for (int i = 0; i < 5; i++) {
						// ReadChar decodes with the reader's default UTF-8 encoding, so each ASCII
						// header byte gives one character.
						cabecera += br.ReadChar();
					}

					if (cabecera == "BINGO") {
						List<int> numeros = new List<int>();
						while (fs.Position < fs.Length) {
							// Bytes are combined high to low, so the value is big-endian: bytes 00
							// 00 00 0C give 12.
							int valor = (br.ReadByte() << 24) | (br.ReadByte() << 16) | (br.ReadByte() << 8) | br.ReadByte();
							numeros.Add(valor);
                        }

						if (numeros.Count == 15) {
							Console.WriteLine("CARTÓN DE BINGO");
							Console.WriteLine("---------------");
							for (int i = 0; i < 15; i++) {
								Console.Write(numeros[i].ToString().PadLeft(2) + " ");
								// Indices 4, 9 and 14 end a row, giving three lines of five
								// numbers.
								if (i % 5 == 4) {
									Console.WriteLine();
								}
							}
						}
						else {
							Console.WriteLine("El cartón no tiene 15 números");
                        }
					}
					else {
						Console.WriteLine("El fichero no es correcto");
					}
				}
			}
			else {
				Console.WriteLine("El fichero no existe");
			}

			Console.WriteLine();
			Console.WriteLine("Pulsa una tecla para salir...");
			Console.ReadKey();
		}
	}
}
