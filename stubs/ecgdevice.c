/*
 * Stand-in for the two-channel ECG recorder that RecordForm reads on a serial port (this machine
 * has no such device). It opens a pseudo-terminal, links it to a port name that Mono lists
 * (default /dev/ttyUSB0) and writes RecordForm's frames at 300 a second:
 *   111, three bytes holding two 12-bit samples (lead I, lead II), nine bytes the reader drops
 *   (58, which the reader's first pass counts), and once a second a battery frame 111, 114, level.
 * The signal is a plain computed ECG (P, QRS, T as Gaussian waves) at a set rate; 187 counts make
 * one millivolt and a falling count is a positive deflection.
 * Usage: ecgdevice [port link] [beats per minute]
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <math.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static const char *port;

/* Ended, the stand-in takes its port name with it, as an unplugged recorder does. */
static void stop(int sig) { unlink(port); _exit(0); }

static double wave(double t, double c, double s) { return exp(-(t - c) * (t - c) / (2 * s * s)); }

/* Millivolts of one lead at t seconds after the R peak, from its P, Q, R, S and T heights. */
static double beat(double t, const double *a)
{
	return a[0] * wave(t, -0.16, 0.02) + a[1] * wave(t, -0.025, 0.008) + a[2] * wave(t, 0, 0.01)
		+ a[3] * wave(t, 0.025, 0.008) + a[4] * wave(t, 0.28, 0.04);
}

int main(int argc, char **argv)
{
	const char *link = argc > 1 ? argv[1] : "/dev/ttyUSB0";
	double rate = argc > 2 ? atof(argv[2]) : 72, rr = 60.0 / rate;
	static const double I[] = { 0.10, -0.05, 0.90, -0.15, 0.20 }, II[] = { 0.15, -0.05, 1.20, -0.25, 0.35 };
	struct termios raw;
	struct timespec next;
	long n;
	int master = posix_openpt(O_RDWR | O_NOCTTY), slave;
	if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pty"); return 1; }
	slave = open(ptsname(master), O_RDWR | O_NOCTTY);
	tcgetattr(slave, &raw);
	cfmakeraw(&raw);
	tcsetattr(slave, TCSANOW, &raw);
	unlink(link);
	if (symlink(ptsname(master), link)) { perror(link); return 1; }
	port = link;
	signal(SIGTERM, stop); signal(SIGINT, stop); signal(SIGHUP, stop);
	fcntl(master, F_SETFL, O_NONBLOCK);
	printf("ECG device stand-in on %s (%s), %.0f/min\n", link, ptsname(master), rate);
	fflush(stdout);
	clock_gettime(CLOCK_MONOTONIC, &next);
	for (n = 0;; n++) {
		unsigned char f[16];
		double t = fmod(n / 300.0 + 0.5 * rr, rr) - 0.5 * rr;
		int v1 = (int)lround(2500 - 187 * beat(t, I)), v2 = (int)lround(2500 - 187 * beat(t, II)), k, len = 13;
		f[0] = 111;
		f[1] = v1 >> 4;
		f[2] = ((v1 & 15) << 4) | (v2 >> 8);
		f[3] = v2 & 255;
		for (k = 4; k < 13; k++)
			f[k] = 58;
		if (n % 300 == 0) {
			f[13] = 111; f[14] = 114; f[15] = 162;
			len = 16;
		}
		if (write(master, f, len) < 0) { /* nobody reads: the frame is dropped */ }
		if (n % 10 == 9) {
			next.tv_nsec += 33333333;
			if (next.tv_nsec >= 1000000000) { next.tv_nsec -= 1000000000; next.tv_sec++; }
			clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next, NULL);
		}
	}
}
