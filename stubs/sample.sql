-- Sample rows for src/Schema.sql, for the README's start command and the tests.
INSERT INTO Users VALUES (1, 'admin', 'admin'), (2, 'jana', 'secret');
INSERT INTO Recipients VALUES (1, 'Peter', 'Novak', '0900 123 456', 'brother'),
  (2, 'Eva', 'Kovacova', '(0905) 111 222', 'colleague'), (3, 'Jan', 'Horvath', '0911 333 444', 'neighbour');
INSERT INTO Events VALUES (1, 'Family'), (2, 'Work');
INSERT INTO EventUsers VALUES (1, 1), (1, 3), (2, 2);
INSERT INTO GroupSMSList VALUES (1, 1, 'Dinner at seven', 1), (2, 2, 'The meeting moves to Monday', 1), (3, 2, 'The report is ready', 2);
INSERT INTO GroupSMSStates VALUES (1, '0900123456', '2026-12-01 18:00:00', 'Delivered', 12),
  (1, '0911333444', '2026-12-01 18:00:05', 'Delivered', 13),
  (2, '0905111222', '2026-12-02 08:30:00', 'Not sent', -1),
  (3, '0905111222', '2026-12-03 10:00:00', 'Delivered', 14);
INSERT INTO SimpleSMSList VALUES (1, '0900123456', 'Call me back', 1), (2, '0911333444', 'Happy birthday', 1),
  (3, '0944555666', 'Your order is ready', 1), (4, '0905111222', 'See you tomorrow', 2);
INSERT INTO SimpleSMSStates VALUES (1, 'OFFICE-PC', '2026-12-04 09:00:00', 'Delivered', 20),
  (2, 'OFFICE-PC', '2026-12-05 07:00:00', 'Not sent', -1),
  (3, 'OFFICE-PC', '2026-12-06 12:00:00', 'Delivered', 21),
  (4, 'HOME-PC', '2026-12-06 20:00:00', 'Delivered', 22);
INSERT INTO ReceivedSMSList VALUES (1, '0900123456', '2026-12-02 09:15:00', 'Thanks, see you'),
  (2, '0911333444', '2026-12-05 19:40:00', 'Thank you!'), (3, '0905111222', '2026-12-06 11:00:00', 'OK');
