@ECHO OFF
REM Stand-in for COMPOSER, the DOS program that the autoexec of db.ini calls.
ECHO COMPOSER stand-in: the emulator ran the autoexec of db.ini.
ECHO COMPOSER stand-in ran >> COMPOSER.LOG
